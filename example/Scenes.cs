// The host's part of Unity's player: the engine scenes (.unity files) are not in this code, so the
// objects that they hold are built here, wired as the scripts' fields ask, with blank named
// placeholders for the art and the sounds.
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Builds the objects that live across loads, lets them wake, then loads the menu.
	/// </summary>
	public static void Start()
	{
		// LoadLevel calls SceneLoader without a check, so it must be set before the load below.
		Engine.SceneLoader = Build;
		GameSoundControllerScript sound = new GameObject("GameSoundController").AddComponent<GameSoundControllerScript>();
		// Awake reads ButtonSound and BgMusic, so they are assigned before the first frame calls
		// it.
		sound.ButtonSound = sound.gameObject.AddComponent<AudioSource>();
		sound.ButtonSound.clip = new AudioClip { name = "ButtonClick" };
		sound.BgMusic = sound.gameObject.AddComponent<AudioSource>();
		sound.MenuBgMusic = new AudioClip { name = "MenuMusic" };
		sound.GamePlayBgMusic = new AudioClip { name = "GamePlayMusic" };
		sound.BgMusic.clip = sound.MenuBgMusic;
		// AdMobNorreRixController has no Awake that keeps it, so it is kept here explicitly.
		Object.DontDestroyOnLoad(new GameObject("AdMobNorreRixController").AddComponent<AdMobNorreRixController>().gameObject);
		// This frame runs the sound controller's Awake, which marks it kept and starts the menu
		// music. Without it, LoadLevel would destroy the controller as an unkept root.
		Engine.Frame();
		Application.LoadLevel("MainMenu");
		// The second frame wakes the freshly built menu objects.
		Engine.Frame();
	}

	private static void Build(string level)
	{
		// _Scene2 and _Scene3 get the same round. Any other name builds nothing.
		if (level == "MainMenu")
		{
			BuildMenu();
		}
		else if (level == "_Scene2" || level == "_Scene3")
		{
			BuildRound();
		}
	}

	private static void BuildMenu()
	{
		GameObject mainMenu = new GameObject("MainMenu");
		GameObject levelMenu = new GameObject("LevelMenu");
		// The level menu starts inactive, so Find and the frame's Awake and Start skip its
		// children until it is shown.
		levelMenu.SetActive(false);
		// One name serves as the object name, the ButtonName and the stem of four textures. For
		// example, VolumeButton gets VolumeButtonOn, VolumeButtonOnClicked, VolumeButtonOff and
		// VolumeButtonOffClicked, and the tests compare these names.
		foreach (string name in new[] { "PlayButton", "VolumeButton", "MusicButton", "RateButton", "MoreButton" })
		{
			TextureButtonControllerMainMenu button = Button(name, mainMenu).gameObject.AddComponent<TextureButtonControllerMainMenu>();
			// guiTexture looks up the GUITexture that Button added, so it is read after that
			// component exists.
			button.BtnGuiTexture = button.guiTexture;
			button.ButtonName = name;
			button.onNorml = Art(name + "On");
			button.onClick = Art(name + "OnClicked");
			button.offNorml = Art(name + "Off");
			button.offClick = Art(name + "OffClicked");
			button.MainMenu = mainMenu;
			button.LevelMenu = levelMenu;
		}
		VolumeButtonControllerMainMenu1 volume = Button("VolumeButton1", mainMenu).gameObject.AddComponent<VolumeButtonControllerMainMenu1>();
		volume.BtnGuiTexture = volume.guiTexture;
		volume.onNorml = Art("VolumeButton1On");
		volume.onClick = Art("VolumeButton1OnClicked");
		volume.offNorml = Art("VolumeButton1Off");
		volume.offClick = Art("VolumeButton1OffClicked");
		new GameObject("MainMenuScript").AddComponent<MainMenuScript>();

		// One Description texture is shared by all level buttons. The 9 descriptions and 9 texts
		// are indexed by level minus one, and every text starts hidden.
		GUITexture description = Button("Description", levelMenu);
		Texture[] descriptions = new Texture[9];
		GameObject[] texts = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			descriptions[i] = Art("Level" + (i + 1) + "Description");
			texts[i] = Text("Level" + (i + 1) + "Text", levelMenu, "Level " + (i + 1)).gameObject;
			texts[i].SetActive(false);
		}
		GameObject loading = Text("LoadingText", levelMenu, "Loading...").gameObject;
		loading.SetActive(false);
		Texture lockTexture = Art("Lock");
		// There are 11 buttons: indices 0 to 8 are Level1 to Level9, 9 is PlayButton and 10 is
		// BackButton. For example, i = 4 gives "Level5".
		TextureButtonControllerLevelScene[] buttons = new TextureButtonControllerLevelScene[11];
		// The buttons are created in one loop and wired in a second, because each one refers to
		// buttons[9], which is still null for i < 9 during the first loop.
		for (int i = 0; i < buttons.Length; i++)
		{
			string name = i < 9 ? "Level" + (i + 1) : i == 9 ? "PlayButton" : "BackButton";
			buttons[i] = Button(name, levelMenu).gameObject.AddComponent<TextureButtonControllerLevelScene>();
			buttons[i].ButtonName = name;
		}
		foreach (TextureButtonControllerLevelScene button in buttons)
		{
			button.ButtonTextureRef = button.guiTexture;
			button.ButtonNormal = Art(button.ButtonName);
			button.ButtonClicked = Art(button.ButtonName + "Clicked");
			// Each button starts with its normal art, so an untouched level shows a texture named
			// after itself.
			button.ButtonTextureRef.texture = button.ButtonNormal;
			button.Description = description;
			button.LockTexture = lockTexture;
			button.DescriptionTextArray = descriptions;
			button.TextArray = texts;
			button.MainMenu = mainMenu;
			button.LevelMenu = levelMenu;
			button.PlayButtonTextureController = buttons[9];
			button.PlayButton = buttons[9].guiTexture;
			button.LoadingText = loading;
		}
	}

	/// <summary>
	/// One wave a level, each of a few enemies and their bullets, with a time limit a level. The
	/// player starts scoped in, so the end of a round shows the zoom coming off.
	/// </summary>
	private static void BuildRound()
	{
		WaveManagerByCalbetix manager = new GameObject("WaveManagerByCalbetix").AddComponent<WaveManagerByCalbetix>();
		manager.NoOfArraysOfEnemies = 9;
		manager.WavesArray = new GameObject[9];
		manager.TotalTimeArray = new float[9];
		for (int i = 0; i < 9; i++)
		{
			GameObject wave = manager.WavesArray[i] = new GameObject("Wave" + (i + 1));
			wave.SetActive(false);
			// Wave i + 1 holds i % 3 + 2 enemies, each with one bullet. Wave1 gets 2, Wave2 gets
			// 3, Wave3 gets 4 and Wave4 gets 2 again.
			for (int j = 0; j < i % 3 + 2; j++)
			{
				Make("Enemy", wave).tag = "TargetEnemy";
				Make("EnemyBullet", wave).tag = "Enemybullet";
			}
			// The time limit rises by 30 per wave: Wave1 gets 90 and Wave9 gets 330.
			manager.TotalTimeArray[i] = 90 + 30 * i;
		}
		// These texts are roots, so the next load destroys them.
		manager.ObjectiveText = Text("ObjectiveText", null, "");
		manager.TimeText = Text("TimeText", null, "");
		manager.TotalEnemiesText = Text("TotalEnemiesText", null, "0");
		manager.TotalEnemiesTextObjective = Text("TotalEnemiesTextObjective", null, "0");
		manager.KilledEnemiesText = Text("KilledEnemiesText", null, "0");
		GameObject player = new GameObject("Player");
		// The Player tag makes show print its position and rotation.
		player.tag = "Player";
		player.transform.position = new Vector3(12, 1, -30);
		player.transform.rotation = new Quaternion(0, 0.6f, 0, 0.8f);
		// PlayerHealth.Awake resets the static health to 100 on the frame after the load.
		player.AddComponent<PlayerHealth>();
		manager.GameOverMenu = new GameObject("GameOverMenu");
		Make("GameOverCamera", manager.GameOverMenu).AddComponent<Camera>();
		// The game-over camera is a child, so deactivating the menu hides it from Find and from
		// show.
		manager.GameOverMenu.SetActive(false);
		GUITexture missionAccomplished = Button("MissionAccomplished", null);
		missionAccomplished.texture = Art("MissionAccomplished");
		manager.MissionAccomplished = missionAccomplished.gameObject;
		manager.MissionAccomplished.SetActive(false);
		manager.ControlsRef = new GameObject("Controls");
		manager.HeadShootObject = new GameObject("HeadShot");
		GamePlayZoomController zoom = manager.GamePlayZoomControllerRef = new GameObject("GamePlayZoomController").AddComponent<GamePlayZoomController>();
		zoom.GamePlayCamera = new GameObject("GamePlayCamera").AddComponent<Camera>();
		// The camera starts zoomed at 20, so ZoomRemoverAfterWaveComplete visibly restores it to
		// NormalFieldOfView 60 and hides the scope.
		zoom.GamePlayCamera.fieldOfView = 20;
		GUITexture scope = Button("ScopeOverlay", null);
		scope.texture = Art("Scope");
		zoom.ScopeOverlay = scope.gameObject;
	}

	/// <summary>
	/// Every new GameObject adds itself to Engine.Objects. Only objects without a parent are the
	/// roots that LoadLevel destroys.
	/// </summary>
	private static GameObject Make(string name, GameObject parent)
	{
		GameObject gameObject = new GameObject(name);
		if (parent != null)
		{
			gameObject.transform.parent = parent.transform;
		}
		return gameObject;
	}

	private static GUITexture Button(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<GUITexture>();
	}

	private static GUIText Text(string name, GameObject parent, string text)
	{
		GUIText guiText = Make(name, parent).AddComponent<GUIText>();
		guiText.text = text;
		return guiText;
	}

	/// <summary>
	/// Each call makes a new blank texture, so textures can be told apart only by name.
	/// </summary>
	private static Texture2D Art(string name)
	{
		return new Texture2D { name = name };
	}
}
