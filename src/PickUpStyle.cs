/*
 * Serializable enum with two values; Replace is 0, so it is the default.
 */
using System;

[Serializable]
public enum PickUpStyle
{
	Replace,
	Add,
}
