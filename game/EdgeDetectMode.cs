/// <summary>
/// Serializable two-value enum with Thin as 0 and Thick as 1.
/// </summary>
[System.Serializable]
public enum EdgeDetectMode
{
	Thin,
	Thick,
}
