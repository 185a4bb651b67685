using UnityEngine;

/// <summary>
/// complete is set when the level's enemies are all down; what counts them isn't part of these
/// scripts.
/// </summary>
public class enimieslength : MonoBehaviour {

	public static bool complete = false;
}
