using UnityEngine;

/// <summary>
/// The player's input controller. attack is shared with the enemies and the level sound, and holds
/// while the fire button is down.
/// </summary>
public class FPSInputController : MonoBehaviour {

	public static bool attack = false;

	void Update () {
		attack = Input.GetButton("Fire1");
	}
}
