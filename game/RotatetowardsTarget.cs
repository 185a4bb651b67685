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
	/// The parameter target hides the unused field target, so the assignment has no effect.
	/// </summary>
	public static void rotateTowardPoint(GameObject target, GameObject objectPos)
	{
		target = target;
		Vector3 vector = target.transform.position - objectPos.transform.position;
		// The turn is capped at 2 radians per second, and the distance toward the target is never
		// changed.
		float maxRadiansDelta = 2f * Time.deltaTime;
		Vector3 vector2 = Vector3.RotateTowards(objectPos.transform.forward, vector, maxRadiansDelta, 0f);
		objectPos.transform.rotation = Quaternion.LookRotation(vector2);
	}

	public virtual void Main()
	{
	}
}
