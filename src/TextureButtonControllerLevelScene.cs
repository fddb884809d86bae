/*
 * Drives the buttons of the level select menu, where each instance acts according to the string in
 * its ButtonName. Start puts LockTexture on a level button whose previous level has no
 * "LevelNUnlocked" PlayerPrefs key, and it preselects Level1 defaults. A press and release swap
 * textures, and the release then calls ActionOnButtonPress. A level button shows its description,
 * writes PlayerDamage, PlayerLevel and sometimes EnemyBulletRandomRange, and enables or disables
 * the shared Play button by renaming that button's controller. The static CanPlay flag carries a
 * valid selection from the level button's instance to the Play button's instance, which loads a
 * scene chosen from PlayerLevel.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureButtonControllerLevelScene : MonoBehaviour
{
	public GUITexture ButtonTextureRef;

	public string ButtonName;

	public Texture ButtonNormal;

	public Texture ButtonClicked;

	public GUITexture Description;

	public Texture LockTexture;

	public Texture[] DescriptionTextArray;

	public GameObject[] TextArray;

	/// <summary>
	/// Static, so it is shared by every button instance: a level button's instance sets it and the
	/// Play button's instance reads it. It is cleared once a scene load starts, so a selection is
	/// not carried into the next visit to the menu.
	/// </summary>
	[NonSerialized]
	private static bool CanPlay;

	public GameObject MainMenu;

	public GameObject LevelMenu;

	private GameSoundControllerScript soundController;

	/// <summary>
	/// Controller of the Play button; level buttons rewrite its ButtonName to "PlayButton" or
	/// "False" to enable or disable it.
	/// </summary>
	public TextureButtonControllerLevelScene PlayButtonTextureController;

	public GUITexture PlayButton;

	public GameObject loading;

	public GameObject LoadingText;

	public virtual void Start()
	{
		// Takes the first GameSoundControllerScript found; OnMouseDown and the PlayButton branch
		// need one to exist in the scene.
		soundController = (GameSoundControllerScript)FindObjectOfType(typeof(GameSoundControllerScript));
		// Level1 is preselected with the same values a Level1 press writes (damage 10, level 0,
		// range 0.03). CanPlay is not set here, but the PlayButton branch still accepts a stored
		// PlayerLevel of 0.
		if (ButtonName.Equals("Level1"))
		{
			PlayerPrefs.SetInt("PlayerDamage", 10);
			PlayerPrefs.SetInt("PlayerLevel", 0);
			PlayerPrefs.SetFloat("EnemyBulletRandomRange", 0.03f);
			Description.texture = DescriptionTextArray[0];
			TextArray[0].SetActive(true);
		}
		// Each button LevelN for N from 2 to 9 is locked when the key for level N-1 is absent; for
		// example, Level3 is locked without "Level2Unlocked". HasKey tests only that the key
		// exists, not its value, and ButtonName can match at most one branch.
		if (!PlayerPrefs.HasKey("Level1Unlocked") && ButtonName.Equals("Level2"))
		{
			ButtonTextureRef.texture = LockTexture;
		}
		else if (!PlayerPrefs.HasKey("Level2Unlocked") && ButtonName.Equals("Level3"))
		{
			ButtonTextureRef.texture = LockTexture;
		}
		else if (!PlayerPrefs.HasKey("Level3Unlocked") && ButtonName.Equals("Level4"))
		{
			ButtonTextureRef.texture = LockTexture;
		}
		else if (!PlayerPrefs.HasKey("Level4Unlocked") && ButtonName.Equals("Level5"))
		{
			ButtonTextureRef.texture = LockTexture;
		}
		else if (!PlayerPrefs.HasKey("Level5Unlocked") && ButtonName.Equals("Level6"))
		{
			ButtonTextureRef.texture = LockTexture;
		}
		else if (!PlayerPrefs.HasKey("Level6Unlocked") && ButtonName.Equals("Level7"))
		{
			ButtonTextureRef.texture = LockTexture;
		}
		else if (!PlayerPrefs.HasKey("Level7Unlocked") && ButtonName.Equals("Level8"))
		{
			ButtonTextureRef.texture = LockTexture;
		}
		else if (!PlayerPrefs.HasKey("Level8Unlocked") && ButtonName.Equals("Level9"))
		{
			ButtonTextureRef.texture = LockTexture;
		}
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// A disabled Play button, renamed "False", plays no click sound. A locked button keeps
	/// LockTexture because the texture check below leaves it alone.
	/// </summary>
	public virtual void OnMouseDown()
	{
		if (!ButtonName.Equals("False"))
		{
			soundController.SendMessage("PlayButtonSound");
		}
		if (!ButtonTextureRef.texture.Equals(LockTexture))
		{
			ButtonTextureRef.texture = ButtonClicked;
		}
	}

	/// <summary>
	/// The action runs on every release, even for locked buttons, so a locked level still shows its
	/// description. A Play button named "False" matches no branch in ActionOnButtonPress and does
	/// nothing.
	/// </summary>
	public virtual void OnMouseUp()
	{
		if (!ButtonName.Equals("False") && !ButtonTextureRef.texture.Equals(LockTexture))
		{
			ButtonTextureRef.texture = ButtonNormal;
		}
		ActionOnButtonPress();
	}

	/// <summary>
	/// Dispatches on ButtonName. Level buttons write their level's settings only when the previous
	/// level's unlock key exists; otherwise they disable the Play button.
	/// </summary>
	public virtual void ActionOnButtonPress()
	{
		if (ButtonName.Equals("Level1"))
		{
			Description.texture = DescriptionTextArray[0];
			PlayerPrefs.SetInt("PlayerDamage", 10);
			// Level1 has no unlock check, so it always enables the Play button.
			PlayButtonTextureController.ButtonName = "PlayButton";
			PlayButton.texture = PlayButtonTextureController.ButtonNormal;
			// All texts are hidden first so that only the selected level's text stays visible.
			for (int i = 0; i < TextArray.Length; i++)
			{
				TextArray[i].SetActive(false);
			}
			TextArray[0].SetActive(true);
			CanPlay = true;
			PlayerPrefs.SetInt("PlayerLevel", 0);
			PlayerPrefs.SetFloat("EnemyBulletRandomRange", 0.03f);
		}
		else if (ButtonName.Equals("Level2"))
		{
			Description.texture = DescriptionTextArray[1];
			for (int i = 0; i < TextArray.Length; i++)
			{
				TextArray[i].SetActive(false);
			}
			TextArray[1].SetActive(true);
			// The key is written by the wave manager when level 1 is won, as "Level" +
			// (PlayerLevel + 1) + "Unlocked" with PlayerLevel 0.
			if (PlayerPrefs.HasKey("Level1Unlocked"))
			{
				PlayerPrefs.SetInt("PlayerDamage", 2);
				PlayButtonTextureController.ButtonName = "PlayButton";
				PlayButton.texture = PlayButtonTextureController.ButtonNormal;
				PlayerPrefs.SetInt("PlayerLevel", 1);
				CanPlay = true;
				// Only Level1, Level2 and Level3 write this value; Levels 4 to 9 leave whatever
				// value was stored last.
				PlayerPrefs.SetFloat("EnemyBulletRandomRange", 0.03f);
			}
			else
			{
				// Renaming the Play button to "False" makes its own handlers skip the sound and
				// the texture reset and match no action. The ButtonClicked texture shows it as
				// pressed.
				PlayButtonTextureController.ButtonName = "False";
				PlayButton.texture = PlayButtonTextureController.ButtonClicked;
			}
		}
		else if (ButtonName.Equals("Level3"))
		{
			Description.texture = DescriptionTextArray[2];
			for (int i = 0; i < TextArray.Length; i++)
			{
				TextArray[i].SetActive(false);
			}
			TextArray[2].SetActive(true);
			if (PlayerPrefs.HasKey("Level2Unlocked"))
			{
				PlayerPrefs.SetInt("PlayerDamage", 5);
				PlayButtonTextureController.ButtonName = "PlayButton";
				PlayButton.texture = PlayButtonTextureController.ButtonNormal;
				PlayerPrefs.SetInt("PlayerLevel", 2);
				CanPlay = true;
				PlayerPrefs.SetFloat("EnemyBulletRandomRange", 0.01f);
			}
			else
			{
				PlayButtonTextureController.ButtonName = "False";
				PlayButton.texture = PlayButtonTextureController.ButtonClicked;
			}
		}
		else if (ButtonName.Equals("Level4"))
		{
			for (int i = 0; i < TextArray.Length; i++)
			{
				TextArray[i].SetActive(false);
			}
			TextArray[3].SetActive(true);
			Description.texture = DescriptionTextArray[3];
			if (PlayerPrefs.HasKey("Level3Unlocked"))
			{
				PlayerPrefs.SetInt("PlayerDamage", 7);
				PlayButtonTextureController.ButtonName = "PlayButton";
				PlayButton.texture = PlayButtonTextureController.ButtonNormal;
				PlayerPrefs.SetInt("PlayerLevel", 3);
				CanPlay = true;
			}
			else
			{
				PlayButtonTextureController.ButtonName = "False";
				PlayButton.texture = PlayButtonTextureController.ButtonClicked;
			}
		}
		else if (ButtonName.Equals("Level5"))
		{
			for (int i = 0; i < TextArray.Length; i++)
			{
				TextArray[i].SetActive(false);
			}
			TextArray[4].SetActive(true);
			Description.texture = DescriptionTextArray[4];
			if (PlayerPrefs.HasKey("Level4Unlocked"))
			{
				PlayerPrefs.SetInt("PlayerDamage", 5);
				PlayButtonTextureController.ButtonName = "PlayButton";
				PlayButton.texture = PlayButtonTextureController.ButtonNormal;
				PlayerPrefs.SetInt("PlayerLevel", 4);
				CanPlay = true;
			}
			else
			{
				PlayButtonTextureController.ButtonName = "False";
				PlayButton.texture = PlayButtonTextureController.ButtonClicked;
			}
		}
		else if (ButtonName.Equals("Level6"))
		{
			for (int i = 0; i < TextArray.Length; i++)
			{
				TextArray[i].SetActive(false);
			}
			TextArray[5].SetActive(true);
			Description.texture = DescriptionTextArray[5];
			if (PlayerPrefs.HasKey("Level5Unlocked"))
			{
				PlayerPrefs.SetInt("PlayerDamage", 10);
				PlayButtonTextureController.ButtonName = "PlayButton";
				PlayButton.texture = PlayButtonTextureController.ButtonNormal;
				PlayerPrefs.SetInt("PlayerLevel", 5);
				CanPlay = true;
			}
			else
			{
				PlayButtonTextureController.ButtonName = "False";
				PlayButton.texture = PlayButtonTextureController.ButtonClicked;
			}
		}
		else if (ButtonName.Equals("Level7"))
		{
			for (int i = 0; i < TextArray.Length; i++)
			{
				TextArray[i].SetActive(false);
			}
			TextArray[6].SetActive(true);
			Description.texture = DescriptionTextArray[6];
			if (PlayerPrefs.HasKey("Level6Unlocked"))
			{
				PlayerPrefs.SetInt("PlayerDamage", 15);
				PlayButtonTextureController.ButtonName = "PlayButton";
				PlayButton.texture = PlayButtonTextureController.ButtonNormal;
				PlayerPrefs.SetInt("PlayerLevel", 6);
				CanPlay = true;
			}
			else
			{
				PlayButtonTextureController.ButtonName = "False";
				PlayButton.texture = PlayButtonTextureController.ButtonClicked;
			}
		}
		else if (ButtonName.Equals("Level8"))
		{
			for (int i = 0; i < TextArray.Length; i++)
			{
				TextArray[i].SetActive(false);
			}
			TextArray[7].SetActive(true);
			Description.texture = DescriptionTextArray[7];
			if (PlayerPrefs.HasKey("Level7Unlocked"))
			{
				PlayerPrefs.SetInt("PlayerDamage", 2);
				PlayButtonTextureController.ButtonName = "PlayButton";
				PlayButton.texture = PlayButtonTextureController.ButtonNormal;
				PlayerPrefs.SetInt("PlayerLevel", 7);
				CanPlay = true;
			}
			else
			{
				PlayButtonTextureController.ButtonName = "False";
				PlayButton.texture = PlayButtonTextureController.ButtonClicked;
			}
		}
		else if (ButtonName.Equals("Level9"))
		{
			for (int i = 0; i < TextArray.Length; i++)
			{
				TextArray[i].SetActive(false);
			}
			TextArray[8].SetActive(true);
			Description.texture = DescriptionTextArray[8];
			if (PlayerPrefs.HasKey("Level8Unlocked"))
			{
				PlayerPrefs.SetInt("PlayerDamage", 25);
				PlayButtonTextureController.ButtonName = "PlayButton";
				PlayButton.texture = PlayButtonTextureController.ButtonNormal;
				PlayerPrefs.SetInt("PlayerLevel", 8);
				CanPlay = true;
			}
			else
			{
				PlayButtonTextureController.ButtonName = "False";
				PlayButton.texture = PlayButtonTextureController.ButtonClicked;
			}
		}
		else if (ButtonName.Equals("PlayButton"))
		{
			// The Play button goes ahead after a level press set CanPlay, or when the stored
			// PlayerLevel is 0. Stored levels 0 to 4 load _Scene2 and 5 to 9 load _Scene3; for
			// example, Level6 stores 5 and loads _Scene3. A value above 9 loads nothing.
			if (CanPlay || PlayerPrefs.GetInt("PlayerLevel") == 0)
			{
				LoadingText.SetActive(true);
				soundController.SetGamePlayBgMusic();
				// Needs an active object with exactly this name in the scene, because SendMessage
				// is called on the result of Find.
				GameObject.Find("AdMobNorreRixController").SendMessage("HideAdmobBanner");
				CanPlay = false;
				if (PlayerPrefs.GetInt("PlayerLevel") <= 4)
				{
					Application.LoadLevel("_Scene2");
				}
				else if (PlayerPrefs.GetInt("PlayerLevel") > 4 && PlayerPrefs.GetInt("PlayerLevel") <= 9)
				{
					Application.LoadLevel("_Scene3");
				}
			}
		}
		else if (ButtonName.Equals("BackButton"))
		{
			LoadingText.SetActive(false);
			LevelMenu.SetActive(false);
			MainMenu.SetActive(true);
		}
	}

	/// <summary>
	/// Uses the same gate and scene choice as the PlayButton branch but leaves LoadingText
	/// untouched.
	/// </summary>
	public virtual void StartGame()
	{
		if (CanPlay || PlayerPrefs.GetInt("PlayerLevel") == 0)
		{
			soundController.SetGamePlayBgMusic();
			GameObject.Find("AdMobNorreRixController").SendMessage("HideAdmobBanner");
			CanPlay = false;
			if (PlayerPrefs.GetInt("PlayerLevel") <= 4)
			{
				Application.LoadLevel("_Scene2");
			}
			else if (PlayerPrefs.GetInt("PlayerLevel") > 4 && PlayerPrefs.GetInt("PlayerLevel") <= 9)
			{
				Application.LoadLevel("_Scene3");
			}
		}
	}

	public virtual void Main()
	{
	}
}
