using System;
using UnityEngine;

/// <summary>
/// The camera fader that the wave manager holds a reference to; it has no behaviour here.
/// </summary>
[Serializable]
public class FaderCamera : MonoBehaviour
{
}
