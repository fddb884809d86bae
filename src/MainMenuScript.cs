using System;
using UnityEngine;

/// <summary>
/// Holds the sound controller that the main-menu buttons use.
/// </summary>
[Serializable]
public class MainMenuScript : MonoBehaviour
{
	public GameSoundControllerScript soundController;

	public virtual void Awake()
	{
		soundController = (GameSoundControllerScript)FindObjectOfType(typeof(GameSoundControllerScript));
	}
}
