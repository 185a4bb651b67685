/// <summary>
/// Serializable three-level enum: Low is 0, Medium 1 and High 2.
/// </summary>
[System.Serializable]
public enum DofQualitySetting
{
	Low,
	Medium,
	High,
}
