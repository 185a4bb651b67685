using UnityEngine;

public class PatrolBehavior : MonoBehaviour {

	public float patrolWalkSpeed;

	// Walks its object forward at patrolWalkSpeed units per second.
	void Update () {
		transform.position = transform.position + transform.forward * (patrolWalkSpeed * Time.deltaTime);
	}
}
