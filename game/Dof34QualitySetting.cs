/// <summary>
/// Serializable enum starting at 1, so a default 0 names no member.
/// </summary>
[System.Serializable]
public enum Dof34QualitySetting
{
	OnlyBackground = 1,
	BackgroundAndForeground = 2,
}
