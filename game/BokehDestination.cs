/// <summary>
/// Serializable enum whose third value, 3, equals its first two OR-ed together.
/// </summary>
[System.Serializable]
public enum BokehDestination
{
	Background = 1,
	Foreground = 2,
	BackgroundAndForeground = 3,
}
