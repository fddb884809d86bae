/*
 * Serializable enum with three values: Stand is 0, Crouch 1 and Prone 2.
 */
using System;

[Serializable]
public enum Action
{
	Stand,
	Crouch,
	Prone,
}
