using System;
using UnityEngine;

/// <summary>
/// Plays the button click and the background music, and keeps their state in PlayerPrefs for the
/// buttons to read: MusicState 0 is muted, BgMusicState 0 is music stopped. Kept across scene loads.
/// </summary>
[Serializable]
public class GameSoundControllerScript : MonoBehaviour
{
	public AudioSource ButtonSound;

	public AudioSource BgMusic;

	public AudioClip MenuBgMusic;

	public AudioClip GamePlayBgMusic;

	public virtual void Awake()
	{
		// The level menu sets the gameplay music just before it loads the round.
		DontDestroyOnLoad(gameObject);
		// On a first run neither key exists, and sound and music start on.
		if (!PlayerPrefs.HasKey("MusicState"))
		{
			PlayerPrefs.SetInt("MusicState", 1);
		}
		if (!PlayerPrefs.HasKey("BgMusicState"))
		{
			PlayerPrefs.SetInt("BgMusicState", 1);
		}
		ButtonSound.mute = PlayerPrefs.GetInt("MusicState") == 0;
		BgMusic.mute = ButtonSound.mute;
		if (PlayerPrefs.GetInt("BgMusicState") != 0)
		{
			SetMenuBgMusic();
		}
	}

	public virtual void PlayButtonSound()
	{
		ButtonSound.Play();
	}

	public virtual void MuteAllSounds()
	{
		ButtonSound.mute = true;
		BgMusic.mute = true;
		PlayerPrefs.SetInt("MusicState", 0);
	}

	public virtual void UnMuteAllSounds()
	{
		ButtonSound.mute = false;
		BgMusic.mute = false;
		PlayerPrefs.SetInt("MusicState", 1);
	}

	public virtual void StopMusic()
	{
		BgMusic.Stop();
		PlayerPrefs.SetInt("BgMusicState", 0);
	}

	public virtual void SetMenuBgMusic()
	{
		BgMusic.clip = MenuBgMusic;
		BgMusic.Play();
		PlayerPrefs.SetInt("BgMusicState", 1);
	}

	/// <summary>
	/// Switches to the gameplay clip, heard only while the music is on.
	/// </summary>
	public virtual void SetGamePlayBgMusic()
	{
		BgMusic.clip = GamePlayBgMusic;
		if (PlayerPrefs.GetInt("BgMusicState") != 0)
		{
			BgMusic.Play();
		}
	}
}
