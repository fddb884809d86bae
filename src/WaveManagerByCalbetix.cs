/*
 * Runs a level. Start uses the stored PlayerLevel as an index into WavesArray and TotalTimeArray,
 * sets PlayerDamage and activates that wave. While CallUpdate is true, Update counts down the
 * level's time and checks objects tagged TargetEnemy against the static PlayerHealth.health. No
 * enemies left with health above 0 is a win, which writes the next unlock key; time running out,
 * or health at 0 with enemies left, is a loss. The end coroutines clear CallUpdate, hide the
 * controls, show a menu and disable this object.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class WaveManagerByCalbetix : MonoBehaviour
{
	public GUITexture TargetArrow;

	public int NoOfArraysOfEnemies;

	public GameObject TransitionCamera;

	public GameObject[] WavesArray;

	public GameObject GameOverMenu;

	public GameObject ControlsRef;

	private GameObject[] EnemiesRef;

	/// <summary>
	/// The end coroutines clear this before their first yield, so Update does not start them again
	/// on the next frame.
	/// </summary>
	private bool CallUpdate = true;

	public GamePlayZoomController GamePlayZoomControllerRef;

	[HideInInspector]
	public int CompletedWavesCount;

	public GUIText TotalEnemiesText;

	public GUIText KilledEnemiesText;

	public GUIText TotalEnemiesTextObjective;

	public GUIText ObjectiveText;

	public GameObject HeadShootObject;

	private FaderCamera CameraFader;

	[HideInInspector]
	public bool StartTime;

	[HideInInspector]
	public float Timer;

	[HideInInspector]
	public bool Once;

	[HideInInspector]
	public bool StartShooting;

	public float TotalTime;

	public float[] TotalTimeArray;

	public GUIText TimeText;

	private int Minutes;

	private int Seconds = 1;

	private GameObject[] BulletsRef;

	private bool TimeOver;

	public GameObject MissionAccomplished;

	[HideInInspector]
	public bool FadeClear;

	public virtual void Start()
	{
		Timer = Time.time;
		// Holds PlayerLevel, which ranges from 0 to 8 when set by the level menu. WavesArray and
		// TotalTimeArray need at least PlayerLevel + 1 entries.
		CompletedWavesCount = PlayerPrefs.GetInt("PlayerLevel");
		// Replaces the damage set by the level menu; for example, PlayerLevel 1 ends up with 5
		// rather than 2. Values above 8 keep the stored damage.
		if (CompletedWavesCount == 0)
		{
			PlayerPrefs.SetInt("PlayerDamage", 10);
		}
		else if (CompletedWavesCount == 1)
		{
			PlayerPrefs.SetInt("PlayerDamage", 5);
		}
		else if (CompletedWavesCount == 2)
		{
			PlayerPrefs.SetInt("PlayerDamage", 20);
		}
		else if (CompletedWavesCount == 3)
		{
			PlayerPrefs.SetInt("PlayerDamage", 15);
		}
		else if (CompletedWavesCount == 4)
		{
			PlayerPrefs.SetInt("PlayerDamage", 5);
		}
		else if (CompletedWavesCount == 5)
		{
			PlayerPrefs.SetInt("PlayerDamage", 25);
		}
		else if (CompletedWavesCount == 6)
		{
			PlayerPrefs.SetInt("PlayerDamage", 30);
		}
		else if (CompletedWavesCount == 7)
		{
			PlayerPrefs.SetInt("PlayerDamage", 5);
		}
		else if (CompletedWavesCount == 8)
		{
			PlayerPrefs.SetInt("PlayerDamage", 25);
		}
		StartCoroutine(ActivateWaveViaLevelScene());
		// The count sees the new wave because StartCoroutine runs the coroutine up to its first
		// yield, which activates the wave, before returning. The coroutine counts again after one
		// second.
		TotalEnemiesText.text = GameObject.FindGameObjectsWithTag("TargetEnemy").Length.ToString();
		TotalEnemiesTextObjective.text = GameObject.FindGameObjectsWithTag("TargetEnemy").Length.ToString();
		Once = true;
		StartTime = true;
		FadeClear = true;
	}

	public virtual void Update()
	{
		if (CallUpdate)
		{
			ControlsRef.SetActive(true);
			// Restarts Timer on the first Update, so the countdown begins at the first frame
			// rather than in Start.
			if (Once)
			{
				Timer = Time.time;
				Once = false;
			}
			if (!PauseTextureontroller.Pause && StartTime && !TimeOver)
			{
				// Remaining time is the absolute value of elapsed time minus the limit; for
				// example, a limit of 90 and 30.4 seconds elapsed gives 59.6, shown as "00 : 59".
				// Once less than one second is left, both parts truncate to 0 and TimeOver is set.
				// While paused, the display is not refreshed.
				float remainingTime = Mathf.Abs(Time.time - Timer - TotalTimeArray[CompletedWavesCount]);
				Minutes = (int)(remainingTime / 60f);
				Seconds = (int)(remainingTime % 60f);
				if (Minutes <= 0 && Seconds <= 0)
				{
					TimeOver = true;
				}
				TimeText.text = string.Format("{0:00} : {1:00}", Minutes, Seconds);
			}
			else if (StartTime && TimeOver)
			{
				GamePlayZoomControllerRef.ZoomRemoverAfterWaveComplete();
				DestroyBullets();
				StartShooting = false;
				StartCoroutine(PlayerDied());
			}
			EnemiesRef = GameObject.FindGameObjectsWithTag("TargetEnemy");
			// A win needs both conditions: no TargetEnemy objects left and health above 0.
			if (EnemiesRef.Length <= 0 && PlayerHealth.health > 0)
			{
				GamePlayZoomControllerRef.ZoomRemoverAfterWaveComplete();
				DestroyBullets();
				StartShooting = false;
				StartCoroutine(MissionAccomplishedPlayerDiedWithUnlocking());
			}
			else if (EnemiesRef.Length > 0 && PlayerHealth.health <= 0)
			{
				GamePlayZoomControllerRef.ZoomRemoverAfterWaveComplete();
				DestroyBullets();
				StartShooting = false;
				StartCoroutine(PlayerDied());
			}
		}
		// Runs every frame, even when CallUpdate is false, using the last EnemiesRef. int.Parse
		// needs the numeric text that Start writes. For example, 12 total with 9 left shows 3, and
		// a negative result shows 0.
		int killedEnemies = int.Parse(TotalEnemiesText.text) - EnemiesRef.Length;
		KilledEnemiesText.text = ((killedEnemies <= 0) ? "0" : killedEnemies.ToString());
		ObjectiveText.text = "Kill " + TotalEnemiesText.text + " Enemies In " + TotalTimeArray[CompletedWavesCount] + " Sec";
	}

	/// <summary>
	/// Advances to the next wave. Once CompletedWavesCount reaches NoOfArraysOfEnemies, it shows
	/// MissionAccomplished without writing an unlock key.
	/// </summary>
	public virtual IEnumerator EnemiesDiedWithoutLevelScene()
	{
		StartShooting = false;
		HeadShootObject.SetActive(false);
		TimeText.text = string.Format("{0:00} : {1:00}", 0, 0);
		StartTime = false;
		CallUpdate = false;
		WavesArray[CompletedWavesCount].SetActive(false);
		Destroy(WavesArray[CompletedWavesCount]);
		CompletedWavesCount++;
		if (CompletedWavesCount == NoOfArraysOfEnemies)
		{
			yield return new WaitForSeconds(Time.deltaTime);
			MissionAccomplishedPlayerDiedWithOutUnlocking();
			MissionAccomplished.SetActive(true);
			yield break;
		}
		WavesArray[CompletedWavesCount].SetActive(true);
		yield return new WaitForSeconds(1f);
		TotalEnemiesText.text = GameObject.FindGameObjectsWithTag("TargetEnemy").Length.ToString();
		CallUpdate = true;
	}

	public virtual IEnumerator ActivateNextWaveWithOutLevelScene()
	{
		WavesArray[CompletedWavesCount].SetActive(true);
		yield return new WaitForSeconds(1f);
		TotalEnemiesText.text = GameObject.FindGameObjectsWithTag("TargetEnemy").Length.ToString();
		CallUpdate = true;
	}

	public virtual IEnumerator ActivateWaveViaLevelScene()
	{
		WavesArray[CompletedWavesCount].SetActive(true);
		yield return new WaitForSeconds(1f);
		TotalEnemiesText.text = GameObject.FindGameObjectsWithTag("TargetEnemy").Length.ToString();
		CallUpdate = true;
	}

	/// <summary>
	/// A loss shows an ad and stops Update. After 2 seconds it shows GameOverMenu with its child
	/// camera at the player's x and z, at height 10 and with the player's rotation, then hides the
	/// player and this object.
	/// </summary>
	public virtual IEnumerator PlayerDied()
	{
		UnityAdsHelper.ShowAd();
		StartShooting = false;
		CallUpdate = false;
		GameObject Player = GameObject.FindGameObjectWithTag("Player");
		ControlsRef.SetActive(false);
		yield return new WaitForSeconds(2f);
		HeadShootObject.SetActive(false);
		Vector3 VirtualPos = Player.transform.position;
		VirtualPos.y = 10;
		GameOverMenu.SetActive(true);
		// The menu is activated first because GetComponentInChildren(Type) skips inactive
		// children, and the lookup needs a Camera under GameOverMenu.
		GameOverMenu.GetComponentInChildren(typeof(Camera)).transform.position = VirtualPos;
		GameOverMenu.GetComponentInChildren(typeof(Camera)).transform.rotation = Player.transform.rotation;
		Player.SetActive(false);
		Once = true;
		CallUpdate = true;
		gameObject.SetActive(false);
	}

	public virtual void MissionAccomplishedPlayerDiedWithOutUnlocking()
	{
		UnityAdsHelper.ShowAd();
		HeadShootObject.SetActive(false);
		CallUpdate = false;
		ControlsRef.SetActive(false);
		Once = true;
		CallUpdate = true;
		gameObject.SetActive(false);
	}

	public virtual IEnumerator MissionAccomplishedPlayerDiedWithUnlocking()
	{
		UnityAdsHelper.ShowAd();
		CallUpdate = false;
		ControlsRef.SetActive(false);
		yield return new WaitForSeconds(2f);
		HeadShootObject.SetActive(false);
		MissionAccomplished.SetActive(true);
		Once = true;
		CallUpdate = true;
		// Writes the key that unlocks the next level button; for example, PlayerLevel 2 writes
		// "Level3Unlocked", which enables Level4 in the level menu.
		PlayerPrefs.SetInt("Level" + (PlayerPrefs.GetInt("PlayerLevel") + 1) + "Unlocked", 1);
		CompletedWavesCount = 0;
		PlayerHealth.health = 100;
		gameObject.SetActive(false);
	}

	public virtual void DestroyBullets()
	{
		// Removes every object tagged "Enemybullet" when a level ends.
		BulletsRef = GameObject.FindGameObjectsWithTag("Enemybullet");
		for (int i = 0; i < BulletsRef.Length; i++)
		{
			Destroy(BulletsRef[i]);
		}
	}

	public virtual void Main()
	{
	}
}
