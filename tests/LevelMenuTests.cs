/*
 * Drive the level-select menu by tapping buttons by name and check what it shows: level textures
 * and locks, the description and level texts, and the PlayerPrefs that picking a level writes.
 * Also check which round scene Play loads and which wave it shows. Saved prefs are set before
 * Scenes.Start so that the scene starts from them. The tests use Click, Shown, TextureOf and
 * Sound, which they inherit from World.
 */
using UnityEngine;
using Xunit;

public class LevelMenuTests : World
{
	[Fact]
	public void Level1IsPreselectedAndEachLevelIsLockedUntilThePreviousIsCleared()
	{
		PlayerPrefs.SetInt("Level1Unlocked", 1);
		// The test expects this saved float to be replaced with 0.03 as soon as the level menu
		// opens with Level 1 picked.
		PlayerPrefs.SetFloat("EnemyBulletRandomRange", 0.01f);
		Scenes.Start();
		// Two objects are named PlayButton. GameObject.Find returns the first active one, so this
		// tap reaches the main menu's button, and later taps reach the level menu's button while
		// the main menu is hidden.
		Click("PlayButton");
		Assert.Equal("Level1Description", TextureOf("Description"));
		Assert.Equal(0.03f, PlayerPrefs.GetFloat("EnemyBulletRandomRange"));
		Assert.True(Shown("Level1Text"));
		Assert.Equal("Level2", TextureOf("Level2"));
		// Only Level1Unlocked is saved, so Level2 shows its own art and every level from 3 to 9
		// shows the shared Lock texture.
		for (int level = 3; level <= 9; level++)
		{
			Assert.Equal("Lock", TextureOf("Level" + level));
		}
		Click("Level2");
		Click("PlayButton");
		// Reloading the menu rebuilds it from scratch. The test expects Wave1 again after Play, so
		// the earlier choice of Level2 does not carry over.
		Application.LoadLevel("MainMenu");
		// This frame runs Awake and Start on the rebuilt menu's objects before they are tapped.
		Engine.Frame();
		Click("PlayButton");
		Click("PlayButton");
		Assert.Equal("_Scene2", Application.loadedLevelName);
		Assert.True(Shown("Wave1"));
	}

	[Fact]
	public void LockedLevelDisablesPlay()
	{
		// No unlock flag is saved, so Level3 is locked.
		Scenes.Start();
		Click("PlayButton");
		Click("Level3");
		Assert.Equal("Level3Description", TextureOf("Description"));
		Assert.True(Shown("Level3Text"));
		Assert.False(Shown("Level1Text"));
		Assert.Equal("PlayButtonClicked", TextureOf("PlayButton"));
		// The click sound from earlier taps never ends by itself, so it is stopped here;
		// afterwards isPlaying shows whether this tap played it.
		Sound.ButtonSound.Stop();
		Click("PlayButton");
		Assert.False(Sound.ButtonSound.isPlaying);
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void UnlockedLevelStoresItsSettingsAndEnablesPlay()
	{
		// Level2Unlocked is what lets Level3 be picked. The values asserted below are the ones
		// stored for that pick.
		PlayerPrefs.SetInt("Level2Unlocked", 1);
		Scenes.Start();
		Click("PlayButton");
		Click("Level2");
		Click("Level3");
		Assert.Equal(2, PlayerPrefs.GetInt("PlayerLevel"));
		Assert.Equal(5, PlayerPrefs.GetInt("PlayerDamage"));
		Assert.Equal(0.01f, PlayerPrefs.GetFloat("EnemyBulletRandomRange"));
		Assert.Equal("PlayButton", TextureOf("PlayButton"));
	}

	[Fact]
	public void PlayLoadsTheRoundSceneOfTheLevel()
	{
		// Level5Unlocked opens Level6, which the test expects to load _Scene3, while levels 1 and
		// 2 load _Scene2.
		PlayerPrefs.SetInt("Level5Unlocked", 1);
		Scenes.Start();
		Click("PlayButton");
		Click("Level6");
		Click("PlayButton");
		Assert.Equal("_Scene3", Application.loadedLevelName);
		Assert.True(Shown("Wave6"));
		Assert.Equal("GamePlayMusic", Sound.BgMusic.clip.name);
		Assert.True(GameObject.Find("AdMobNorreRixController").GetComponent<AdMobNorreRixController>().BannerHidden);
	}

	[Fact]
	public void StartGameLoadsTheRoundScene()
	{
		Scenes.Start();
		Click("PlayButton");
		// The message goes straight to the level menu's PlayButton instead of a tap. If StartGame
		// returns an IEnumerator, SendMessage runs it as a coroutine up to its first yield, and
		// the frame gives it a chance to resume.
		GameObject.Find("PlayButton").SendMessage("StartGame");
		Engine.Frame();
		Assert.Equal("_Scene2", Application.loadedLevelName);
		Assert.True(Shown("Wave1"));
	}

	[Fact]
	public void BackReturnsToTheMainMenu()
	{
		Scenes.Start();
		Click("PlayButton");
		Click("BackButton");
		Assert.False(Shown("LevelMenu"));
		Assert.True(Shown("MainMenu"));
	}
}
