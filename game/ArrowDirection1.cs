/*
 * Follows the player at a fixed offset and smoothly turns toward the target entries in order.
 */
using UnityEngine;

public class ArrowDirection1 : MonoBehaviour {
	public Transform[] target;
	public Transform player;
	public Vector3 distance;
	public float rotationSpeed;
	int i;

	void Start () {
	
	i=0;
	}
	
	// Update is called once per frame
	void Update () {
		distance.x=player.position.x+2.702301f;
		distance.y=player.position.y+1.5f;
		distance.z=player.position.z+2.342173f;
		transform.position=distance;

		if (i < target.Length) {
			if (target[i] != null) {
				transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (target[i].position - transform.position), rotationSpeed*Time.deltaTime);
			}
				// A null entry advances the index; after the last one, the object only follows the
				// player.
				if(target[i] == null){
					i++;
				}
		}
	}
}
