/// <summary>
/// Serializable enum of nine grid positions, row by row, then custom as 9.
/// </summary>
[System.Serializable]
public enum radarLocationValues
{
	topLeft,
	topCenter,
	topRight,
	middleLeft,
	middleCenter,
	middleRight,
	bottomLeft,
	bottomCenter,
	bottomRight,
	custom,
}
