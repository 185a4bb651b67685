/// <summary>
/// Serializable two-value enum with Simple as 0 and Advanced as 1.
/// </summary>
[System.Serializable]
public enum ColorCorrectionMode
{
	Simple,
	Advanced,
}
