/// <summary>
/// Serializable enum whose values rise from 2 to 4 as names go High to Low.
/// </summary>
[System.Serializable]
public enum DofResolution
{
	High = 2,
	Medium = 3,
	Low = 4,
}
