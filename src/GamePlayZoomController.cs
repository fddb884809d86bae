using System;
using UnityEngine;

/// <summary>
/// The scope zoom of the gameplay camera. When a round ends the zoom is taken off.
/// </summary>
[Serializable]
public class GamePlayZoomController : MonoBehaviour
{
	public Camera GamePlayCamera;

	public float NormalFieldOfView = 60;

	public GameObject ScopeOverlay;

	/// <summary>
	/// Puts the camera back to its unzoomed field of view and hides the scope overlay.
	/// </summary>
	public virtual void ZoomRemoverAfterWaveComplete()
	{
		GamePlayCamera.fieldOfView = NormalFieldOfView;
		ScopeOverlay.SetActive(false);
	}
}
