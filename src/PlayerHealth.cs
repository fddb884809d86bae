using System;
using UnityEngine;

/// <summary>
/// The player's health, static so that the round can read and reset it. Each round starts at 100.
/// </summary>
[Serializable]
public class PlayerHealth : MonoBehaviour
{
	public static float health = 100;

	public virtual void Awake()
	{
		health = 100;
	}
}
