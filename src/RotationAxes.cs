/*
 * Serializable enum with three values; MouseXAndY is 0, so it is the default.
 */
using System;

[Serializable]
public enum RotationAxes
{
	MouseXAndY,
	MouseX,
	MouseY,
}
