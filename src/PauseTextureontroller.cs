using System;
using UnityEngine;

/// <summary>
/// The pause state; while Pause is set the round's clock stands still.
/// </summary>
[Serializable]
public class PauseTextureontroller : MonoBehaviour
{
	public static bool Pause;
}
