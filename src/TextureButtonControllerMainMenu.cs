/*
 * Handles the main menu buttons. The static ButtonTextureFlag is shared by every instance and
 * chooses between the "on" and "off" texture pairs. Each release flips it and then dispatches on
 * ButtonName. Play switches to the level menu, and the sound buttons send messages to the
 * soundController field of the scene's MainMenuScript. Textures are set through the component's
 * guiTexture property rather than BtnGuiTexture.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureButtonControllerMainMenu : MonoBehaviour
{
	public GUITexture BtnGuiTexture;

	public string ButtonName;

	public Texture2D onNorml;

	public Texture2D onClick;

	private MainMenuScript MainMenuScriptRef;

	public Texture2D offNorml;

	public Texture2D offClick;

	public GameObject LevelMenu;

	public GameObject MainMenu;

	/// <summary>
	/// Shared by all instances: a release on any button flips it, so the next press on any button
	/// uses the other texture pair. A value of 1 selects the "on" textures.
	/// </summary>
	[HideInInspector]
	[NonSerialized]
	public static int ButtonTextureFlag = 1;

	public virtual void Awake()
	{
		// The flag is set to 1 just before the test, so each instance starts on onNorml.
		ButtonTextureFlag = 1;
		if (ButtonTextureFlag == 1)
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
		// ActionForButton reads soundController from this reference, so the scene needs a
		// MainMenuScript.
		MainMenuScriptRef = (MainMenuScript)FindObjectOfType(typeof(MainMenuScript));
	}

	public virtual void Update()
	{
	}

	public virtual void OnMouseDown()
	{
		if (ButtonTextureFlag == 1)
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
		if (ButtonTextureFlag == 0)
		{
			guiTexture.texture = onNorml;
			ButtonTextureFlag = 1;
		}
		else
		{
			guiTexture.texture = offNorml;
			ButtonTextureFlag = 0;
		}
		ActionForButton();
	}

	public virtual void ActionForButton()
	{
		if (ButtonName.Equals("PlayButton"))
		{
			MainMenuScriptRef.soundController.SendMessage("PlayButtonSound");
			MainMenu.SetActive(false);
			LevelMenu.SetActive(true);
			return;
		}
		if (ButtonName.Equals("VolumeButton"))
		{
			MainMenuScriptRef.soundController.SendMessage("PlayButtonSound");
			// A nonzero MusicState sends MuteAllSounds; zero or a missing key (GetInt returns 0)
			// sends UnMuteAllSounds.
			if (PlayerPrefs.GetInt("MusicState") != 0)
			{
				MainMenuScriptRef.soundController.SendMessage("MuteAllSounds");
				return;
			}
			MainMenuScriptRef.soundController.SendMessage("UnMuteAllSounds");
			return;
		}
		if (ButtonName.Equals("MusicButton"))
		{
			MainMenuScriptRef.soundController.SendMessage("PlayButtonSound");
			// BgMusicState works the same way: a nonzero value stops the music, and zero restarts
			// the menu music.
			if (PlayerPrefs.GetInt("BgMusicState") != 0)
			{
				MainMenuScriptRef.soundController.SendMessage("StopMusic");
				return;
			}
			MainMenuScriptRef.soundController.SendMessage("SetMenuBgMusic");
			return;
		}
		// The Rate and More buttons only play the click sound.
		if (ButtonName.Equals("RateButton"))
		{
			MainMenuScriptRef.soundController.SendMessage("PlayButtonSound");
			return;
		}
		if (ButtonName.Equals("MoreButton"))
		{
			MainMenuScriptRef.soundController.SendMessage("PlayButtonSound");
			return;
		}
	}

	public virtual void Main()
	{
	}
}
