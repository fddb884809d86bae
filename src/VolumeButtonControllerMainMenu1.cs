/*
 * Toggles volume, keeping its on/off texture state in the PlayerPrefs key
 * "VolumeButtonTextureFlag" so the state outlasts scene loads. Awake resets the state to "on"
 * unless ControlFromGamePlay is nonzero. Each release flips the stored flag, plays the click sound
 * and then mutes or unmutes according to MusicState.
 */
using System;
using UnityEngine;

[Serializable]
public class VolumeButtonControllerMainMenu1 : MonoBehaviour
{
	public GUITexture BtnGuiTexture;

	public Texture2D onNorml;

	public Texture2D onClick;

	public Texture2D offNorml;

	public Texture2D offClick;

	private GameSoundControllerScript GameSoundController;

	public virtual void Awake()
	{
		// A zero or missing ControlFromGamePlay resets the stored state to "on"; otherwise the
		// stored state is kept.
		if (PlayerPrefs.GetInt("ControlFromGamePlay") == 0)
		{
			PlayerPrefs.SetInt("VolumeButtonTextureFlag", 1);
		}
		if (PlayerPrefs.GetInt("VolumeButtonTextureFlag") != 0)
		{
			guiTexture.texture = onNorml;
		}
		else
		{
			guiTexture.texture = offNorml;
		}
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// The sound controller is looked up again every frame, and OnMouseUp relies on at least
		// one Update having run before it.
		GameSoundController = (GameSoundControllerScript)FindObjectOfType(typeof(GameSoundControllerScript));
	}

	public virtual void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("VolumeButtonTextureFlag") != 0)
		{
			guiTexture.texture = onClick;
		}
		else
		{
			guiTexture.texture = offClick;
		}
	}

	public virtual void OnMouseUp()
	{
		if (PlayerPrefs.GetInt("VolumeButtonTextureFlag") == 0)
		{
			guiTexture.texture = onNorml;
			PlayerPrefs.SetInt("VolumeButtonTextureFlag", 1);
		}
		else
		{
			guiTexture.texture = offNorml;
			PlayerPrefs.SetInt("VolumeButtonTextureFlag", 0);
		}
		GameSoundController.SendMessage("PlayButtonSound");
		// The mute choice depends only on MusicState, not on the texture flag just flipped.
		if (PlayerPrefs.GetInt("MusicState") != 0)
		{
			GameSoundController.SendMessage("MuteAllSounds");
		}
		else
		{
			GameSoundController.SendMessage("UnMuteAllSounds");
		}
	}

	public virtual void Main()
	{
	}
}
