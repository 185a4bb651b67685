/// <summary>
/// Serializable two-value enum with Screen as 0 and Add as 1.
/// </summary>
[System.Serializable]
public enum BloomScreenBlendMode
{
	Screen,
	Add,
}
