/// <summary>
/// Serializable two-value enum with Basic as 0 and Complex as 1.
/// </summary>
[System.Serializable]
public enum TweakMode34
{
	Basic,
	Complex,
}
