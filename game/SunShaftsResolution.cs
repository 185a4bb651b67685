/// <summary>
/// Serializable three-level enum: Low is 0, Normal 1 and High 2.
/// </summary>
[System.Serializable]
public enum SunShaftsResolution
{
	Low,
	Normal,
	High,
}
