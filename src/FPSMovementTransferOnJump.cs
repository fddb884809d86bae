/*
 * Serializable enum with four values; None is 0, so it is the default.
 */
using System;

[Serializable]
public enum FPSMovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
