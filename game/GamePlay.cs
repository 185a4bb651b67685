using UnityEngine;

/// <summary>
/// Pause and game-over state of the level. The screens that set it aren't part of these scripts.
/// </summary>
public class GamePlay : MonoBehaviour {

	public static bool isPause = false;
	public static bool isGameOver = false;
}
