/*
 * Tap each main-menu button and check its effect on the sound controller's two AudioSources, the
 * stored sound keys and which menu is shown. Because Play never ends by itself, isPlaying stays
 * true once a sound has started. That lets a test check afterwards whether a tap played the click
 * or the music. Saved keys set before Scenes.Start stand for a previous run's settings.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : World
{
	[Fact]
	public void PlayOpensTheLevelMenu()
	{
		Scenes.Start();
		Click("PlayButton");
		Assert.True(Sound.ButtonSound.isPlaying);
		Assert.False(Shown("MainMenu"));
		Assert.True(Shown("LevelMenu"));
	}

	[Fact]
	public void VolumeButtonMutesThenUnmutes()
	{
		Scenes.Start();
		// The first tap mutes both sources and stores MusicState 0, and the button shows its Off
		// art. The second tap reverses all three.
		Click("VolumeButton");
		Assert.Equal("VolumeButtonOff", TextureOf("VolumeButton"));
		Assert.Equal(0, PlayerPrefs.GetInt("MusicState"));
		Assert.True(Sound.ButtonSound.mute && Sound.BgMusic.mute);
		Click("VolumeButton");
		Assert.Equal("VolumeButtonOn", TextureOf("VolumeButton"));
		Assert.Equal(1, PlayerPrefs.GetInt("MusicState"));
		Assert.False(Sound.ButtonSound.mute || Sound.BgMusic.mute);
	}

	[Fact]
	public void MusicButtonStopsThenPlaysTheMenuMusic()
	{
		Scenes.Start();
		// MusicButton stops only the background music and stores BgMusicState 0. Tapping again
		// restarts the menu clip, not the gameplay one.
		Click("MusicButton");
		Assert.False(Sound.BgMusic.isPlaying);
		Assert.Equal(0, PlayerPrefs.GetInt("BgMusicState"));
		Click("MusicButton");
		Assert.True(Sound.BgMusic.isPlaying);
		Assert.Equal("MenuMusic", Sound.BgMusic.clip.name);
		Assert.Equal(1, PlayerPrefs.GetInt("BgMusicState"));
	}

	[Theory]
	[InlineData("RateButton")]
	[InlineData("MoreButton")]
	public void RateAndMorePlayTheButtonSoundOnly(string button)
	{
		Scenes.Start();
		// These two buttons are expected to play the click and leave the music, MusicState and the
		// shown menu as they were.
		Click(button);
		Assert.True(Sound.ButtonSound.isPlaying);
		Assert.True(Sound.BgMusic.isPlaying);
		Assert.Equal(1, PlayerPrefs.GetInt("MusicState"));
		Assert.True(Shown("MainMenu"));
		Assert.False(Shown("LevelMenu"));
	}

	[Fact]
	public void VolumeButton1KeepsItsLookWhenComingFromGamePlay()
	{
		Scenes.Start();
		Click("VolumeButton1");
		Assert.Equal("VolumeButton1Off", TextureOf("VolumeButton1"));
		Assert.Equal(0, PlayerPrefs.GetInt("VolumeButtonTextureFlag"));
		Assert.Equal(0, PlayerPrefs.GetInt("MusicState"));
		// With ControlFromGamePlay set before the menu is rebuilt, VolumeButton1 is expected to
		// take its look from the stored VolumeButtonTextureFlag 0, so it stays Off rather than
		// resetting to On.
		PlayerPrefs.SetInt("ControlFromGamePlay", 1);
		Application.LoadLevel("MainMenu");
		Engine.Frame();
		Assert.Equal("VolumeButton1Off", TextureOf("VolumeButton1"));
		Click("VolumeButton1");
		Assert.Equal("VolumeButton1On", TextureOf("VolumeButton1"));
		Assert.Equal(1, PlayerPrefs.GetInt("VolumeButtonTextureFlag"));
		Assert.Equal(1, PlayerPrefs.GetInt("MusicState"));
	}

	[Fact]
	public void SavedSoundStateIsAppliedAndGamePlayMusicStaysOff()
	{
		// Awake fills in only missing keys, so these saved zeros survive. Both sources start
		// muted, and the menu music is never started.
		PlayerPrefs.SetInt("MusicState", 0);
		PlayerPrefs.SetInt("BgMusicState", 0);
		Scenes.Start();
		Assert.True(Sound.ButtonSound.mute && Sound.BgMusic.mute);
		Assert.False(Sound.BgMusic.isPlaying);
		// SetGamePlayBgMusic always swaps the clip but plays it only while BgMusicState is
		// nonzero. Here it is 0, so the clip changes and stays silent.
		Sound.SetGamePlayBgMusic();
		Assert.Equal("GamePlayMusic", Sound.BgMusic.clip.name);
		Assert.False(Sound.BgMusic.isPlaying);
	}
}
