/// <summary>
/// Serializable enum of seven modes, valued 0 through 6 in declaration order.
/// </summary>
[System.Serializable]
public enum AAMode
{
	FXAA2,
	FXAA3Console,
	FXAA1PresetA,
	FXAA1PresetB,
	NFAA,
	SSAA,
	DLAA,
}
