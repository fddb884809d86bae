using UnityEngine;
using Xunit;

// The engine stand-in's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean world: no objects, PlayerPrefs or ads, and the clock at 0.
/// </summary>
public abstract class World
{
	protected World()
	{
		Engine.Reset();
		UnityAdsHelper.ShownAds = 0;
		PauseTextureontroller.Pause = false;
	}

	protected static GameSoundControllerScript Sound
	{
		get { return (GameSoundControllerScript)Object.FindObjectOfType(typeof(GameSoundControllerScript)); }
	}

	/// <summary>
	/// A tap and one frame, as the example's click.
	/// </summary>
	protected static void Click(string name)
	{
		Engine.Click(GameObject.Find(name));
		Engine.Frame();
	}

	protected static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	protected static string TextureOf(string name)
	{
		return GameObject.Find(name).GetComponent<GUITexture>().texture.name;
	}

	protected static string TextOf(string name)
	{
		return GameObject.Find(name).GetComponent<GUIText>().text;
	}
}
