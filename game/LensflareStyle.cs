/// <summary>
/// Serializable enum of three styles, Ghosting 0, Hollywood 1 and Combined 2.
/// </summary>
[System.Serializable]
public enum LensflareStyle
{
	Ghosting,
	Hollywood,
	Combined,
}
