/// <summary>
/// Serializable enum of five movement states, from Idle (0) to Jumping (4).
/// </summary>
[System.Serializable]
public enum CharacterState
{
	Idle,
	Walking,
	Trotting,
	Running,
	Jumping,
}
