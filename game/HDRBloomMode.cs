/// <summary>
/// Serializable three-state enum: Auto is 0, On 1 and Off 2.
/// </summary>
[System.Serializable]
public enum HDRBloomMode
{
	Auto,
	On,
	Off,
}
