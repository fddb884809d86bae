/*
 * Unity component that holds one GameObject reference; its Start, Update and Main bodies are
 * empty.
 */
using System;
using UnityEngine;

[Serializable]
public class TankDestroyedBehaviour : MonoBehaviour
{
	public GameObject TankDestroyed;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
