using UnityEngine;

/// <summary>
/// Set when the game-over screen shows; that screen isn't part of these scripts.
/// </summary>
public class GameOver : MonoBehaviour {

	public static bool gameOver = false;
}
