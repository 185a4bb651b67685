/// <summary>
/// Serializable three-level enum numbered 0 to 2 in declaration order.
/// </summary>
[System.Serializable]
public enum DofResolutionSetting
{
	Low,
	Normal,
	High,
}
