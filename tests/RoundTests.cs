/*
 * Drives whole rounds through the World helpers. Play unlocks the level before the chosen one,
 * starts the scenes, taps through the level menu and lets one second pass. Each test then kills
 * targets, advances the clock or sends wave messages, and checks what is shown, the texts,
 * PlayerPrefs and the ad count.
 */
using UnityEngine;
using Xunit;

public class RoundTests : World
{
	/// <summary>
	/// Plays the level from the level menu, one second in, once the wave has been counted again.
	/// </summary>
	private static void Play(int level)
	{
		// Writing the previous level's key makes this level selectable: level 3 writes
		// Level2Unlocked, and level 1 writes Level0Unlocked.
		PlayerPrefs.SetInt("Level" + (level - 1) + "Unlocked", 1);
		Scenes.Start();
		Click("PlayButton");
		Click("Level" + level);
		Click("PlayButton");
		// One second of play passes, so Play(1) leaves the clock at 01 : 29.
		Engine.Run(1);
	}

	private static void KillOne()
	{
		// Destroys the first object found with the tag, then a frame lets the round react.
		Object.Destroy(GameObject.FindGameObjectWithTag("TargetEnemy"));
		Engine.Frame();
	}

	private static void Send(string message)
	{
		GameObject.Find("WaveManagerByCalbetix").SendMessage(message);
		Engine.Frame();
	}

	[Fact]
	public void RoundStartsWithTheWaveAndTimeOfTheLevel()
	{
		Play(3);
		Assert.True(Shown("Wave3"));
		Assert.False(Shown("Wave1"));
		Assert.Equal(20, PlayerPrefs.GetInt("PlayerDamage"));
		Assert.Equal("4", TextOf("TotalEnemiesText"));
		Assert.Equal("Kill 4 Enemies In 150 Sec", TextOf("ObjectiveText"));
		KillOne();
		Assert.Equal("1", TextOf("KilledEnemiesText"));
	}

	[Fact]
	public void ClockCountsDownAndStandsStillInPause()
	{
		Play(1);
		Assert.Equal("01 : 29", TextOf("TimeText"));
		Engine.Run(29);
		Assert.Equal("01 : 00", TextOf("TimeText"));
		// Pause is static, so setting it freezes the clock without a tap, and World's constructor
		// clears it before the next test.
		PauseTextureontroller.Pause = true;
		Engine.Run(5);
		Assert.Equal("01 : 00", TextOf("TimeText"));
	}

	[Fact]
	public void KillingTheWaveWinsAndUnlocksTheNextLevel()
	{
		Play(1);
		// Health is lowered so the win can be seen restoring it to 100.
		PlayerHealth.health = 40;
		KillOne();
		KillOne();
		Assert.Equal(60, GameObject.Find("GamePlayCamera").GetComponent<Camera>().fieldOfView);
		Assert.False(Shown("ScopeOverlay"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemybullet"));
		Assert.Equal(1, UnityAdsHelper.ShownAds);
		Assert.False(Shown("Controls"));
		Assert.False(Shown("MissionAccomplished"));
		// The win screen appears two seconds later, and no second ad is shown.
		Engine.Run(2);
		Assert.True(Shown("MissionAccomplished"));
		Assert.Equal(100, PlayerHealth.health);
		Assert.False(Shown("WaveManagerByCalbetix"));
		Assert.Equal(1, UnityAdsHelper.ShownAds);
		Application.LoadLevel("MainMenu");
		Engine.Frame();
		Click("PlayButton");
		Assert.Equal("Level2", TextureOf("Level2"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void DeathOrTimeOutEndsTheRoundInGameOver(bool timeOut)
	{
		Play(1);
		if (timeOut)
		{
			// Together with Play's one second, this uses up the whole 01 : 29.
			Engine.Run(89);
		}
		else
		{
			PlayerHealth.health = 0;
		}
		Engine.Frame();
		Assert.Equal(1, UnityAdsHelper.ShownAds);
		Assert.False(Shown("Controls"));
		Assert.False(Shown("GameOverMenu"));
		Engine.Run(2);
		Transform camera = GameObject.Find("GameOverCamera").transform;
		Assert.Equal(new Vector3(12, 10, -30), camera.position);
		Assert.Equal(new Quaternion(0, 0.6f, 0, 0.8f), camera.rotation);
		Assert.False(Shown("Player"));
		// A loss writes no unlock key of its own.
		Assert.False(PlayerPrefs.HasKey("Level1Unlocked"));
	}

	[Fact]
	public void WavesWithoutTheLevelMenuRunToTheLastWave()
	{
		Play(8);
		KillOne();
		Send("ActivateNextWaveWithOutLevelScene");
		Engine.Run(1);
		Assert.Equal("2", TextOf("TotalEnemiesText"));
		Send("EnemiesDiedWithoutLevelScene");
		Assert.False(Shown("Wave8"));
		Assert.True(Shown("Wave9"));
		Engine.Run(1);
		Assert.Equal("4", TextOf("TotalEnemiesText"));
		Send("EnemiesDiedWithoutLevelScene");
		Engine.Frame();
		Assert.True(Shown("MissionAccomplished"));
		Assert.False(PlayerPrefs.HasKey("Level8Unlocked"));
	}
}
