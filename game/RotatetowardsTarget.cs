/*
 * Offers a static helper that turns objectPos's forward toward target's position by at most 2
 * radians per second; Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class RotatetowardsTarget : MonoBehaviour
{
	private GameObject target = null;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// The parameter target hides the unused field target.
	/// </summary>
	public static void rotateTowardPoint(GameObject target, GameObject objectPos)
	{
		Vector3 direction = target.transform.position - objectPos.transform.position;
		// At 60 frames per second this is about 0.033 radians, roughly 1.9 degrees per call.
		float maxRadiansDelta = 2f * Time.deltaTime;
		// A magnitude delta of 0 keeps the forward vector's length unchanged.
		Vector3 newForward = Vector3.RotateTowards(objectPos.transform.forward, direction, maxRadiansDelta, 0f);
		objectPos.transform.rotation = Quaternion.LookRotation(newForward);
	}

	public virtual void Main()
	{
	}
}
