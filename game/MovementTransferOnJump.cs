/// <summary>
/// Serializable enum of four options, with None as the default zero value.
/// </summary>
[System.Serializable]
public enum MovementTransferOnJump
{
	None,
	InitTransfer,
	PermaTransfer,
	PermaLocked,
}
