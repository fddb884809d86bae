// Starts the game on the engine stand-in and turns typed commands, one a line, into taps and
// frames. See the README for the commands.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// These keys are printed only when present. GetInt returns 0 for a missing key, so checking
	/// HasKey first keeps unset keys apart from keys stored as 0.
	/// </summary>
	private static readonly string[] Keys = { "MusicState", "BgMusicState", "VolumeButtonTextureFlag", "ControlFromGamePlay", "PlayerLevel", "PlayerDamage" };

	/// <summary>
	/// The world is built once, then standard input is read until it ends. Words are split on
	/// single spaces with empty entries dropped, so "click   PlayButton" runs like "click
	/// PlayButton", and a blank line gives no words and is skipped.
	/// </summary>
	public static void Main()
	{
		Scenes.Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try
			{
				if (words.Length > 0)
				{
					Run(words);
				}
			}
			catch (Exception e)
			{
				// A missing argument or a malformed number throws here and is reported, and the
				// loop goes on with the next line. Exceptions inside behaviour methods are already
				// caught and logged by Engine.Call.
				Console.WriteLine("cannot run " + line + ": " + e.Message);
			}
		}
	}

	/// <summary>
	/// Commands that change the world end with one Engine.Frame, so objects built by a load get
	/// Awake and Start, and coroutines of destroyed objects are dropped. show, wait and unknown
	/// commands return before that frame.
	/// </summary>
	private static void Run(string[] words)
	{
		if (words[0] == "show")
		{
			Show();
			return;
		}
		if (words[0] == "wait")
		{
			// Runs Math.Round(seconds / FrameTime) frames. For example, "wait 1" runs 32 frames,
			// and "wait 0.01" rounds 0.32 down to 0 frames.
			Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
			return;
		}
		if (words[0] == "click" || words[0] == "send")
		{
			// Find matches only active objects, so a button on a hidden menu is reported as
			// missing rather than tapped.
			GameObject target = GameObject.Find(words[1]);
			if (target == null)
			{
				Console.WriteLine("no active object " + words[1]);
				return;
			}
			if (words[0] == "click")
			{
				Engine.Click(target);
			}
			else
			{
				// send needs a third word naming the method. Every component of the object that
				// has that method receives it.
				target.SendMessage(words[2]);
			}
		}
		else if (words[0] == "kill")
		{
			// Takes the first active object tagged TargetEnemy in creation order, and Destroy also
			// destroys its children.
			GameObject enemy = GameObject.FindGameObjectWithTag("TargetEnemy");
			if (enemy == null)
			{
				Console.WriteLine("no enemy left");
				return;
			}
			UnityEngine.Object.Destroy(enemy);
		}
		else if (words[0] == "hurt")
		{
			// Health is lowered directly, with no bound. A negative amount raises it.
			PlayerHealth.health -= float.Parse(words[1], CultureInfo.InvariantCulture);
		}
		else if (words[0] == "load")
		{
			// LoadLevel destroys every root object not kept and has Scenes.Build create the new
			// scene. An unknown name leaves only the kept objects.
			Application.LoadLevel(words[1]);
		}
		else
		{
			Console.WriteLine("unknown command " + words[0]);
			return;
		}
		Engine.Frame();
	}

	private static void Show()
	{
		Console.WriteLine("level " + Application.loadedLevelName);
		// Objects are listed in creation order. Inactive ones, including children of an inactive
		// parent, are skipped.
		foreach (GameObject gameObject in Engine.Objects)
		{
			if (!gameObject.activeInHierarchy)
			{
				continue;
			}
			string line = "  " + gameObject.name;
			GUITexture texture = gameObject.GetComponent<GUITexture>();
			GUIText text = gameObject.GetComponent<GUIText>();
			Camera camera = gameObject.GetComponent<Camera>();
			if (texture != null && texture.texture != null)
			{
				line += ": " + texture.texture.name;
			}
			if (text != null)
			{
				line += ": " + text.text;
			}
			if (camera != null)
			{
				line += ": field of view " + camera.fieldOfView;
			}
			// Position and rotation are printed only for cameras and the object tagged Player.
			if (camera != null || gameObject.tag == "Player")
			{
				line += " at " + gameObject.transform.position + " turned " + gameObject.transform.rotation;
			}
			Console.WriteLine(line);
		}
		// The sound controller and the AdMobNorreRixController object read below are built by
		// Scenes.Start and kept across loads, so Show finds them in any scene.
		GameSoundControllerScript sound = (GameSoundControllerScript)UnityEngine.Object.FindObjectOfType(typeof(GameSoundControllerScript));
		Console.WriteLine("sound: " + (sound.BgMusic.mute ? "muted" : "on") + ", music " + sound.BgMusic.clip.name + (sound.BgMusic.isPlaying ? " playing" : " stopped") + ", button click " + (sound.ButtonSound.isPlaying ? "played" : "not played"));
		string prefs = "prefs:";
		foreach (string key in Keys)
		{
			prefs += PlayerPrefs.HasKey(key) ? " " + key + "=" + PlayerPrefs.GetInt(key) : "";
		}
		// This key is stored as a float, and GetInt would read it as 0, so it is read with
		// GetFloat.
		prefs += PlayerPrefs.HasKey("EnemyBulletRandomRange") ? " EnemyBulletRandomRange=" + PlayerPrefs.GetFloat("EnemyBulletRandomRange") : "";
		// The unlock flags for levels 1 to 9 are printed by name only, without their values.
		for (int level = 1; level <= 9; level++)
		{
			prefs += PlayerPrefs.HasKey("Level" + level + "Unlocked") ? " Level" + level + "Unlocked" : "";
		}
		Console.WriteLine(prefs);
		AdMobNorreRixController adMob = GameObject.Find("AdMobNorreRixController").GetComponent<AdMobNorreRixController>();
		Console.WriteLine("ads shown " + UnityAdsHelper.ShownAds + ", banner " + (adMob.BannerHidden ? "hidden" : "shown"));
	}
}
