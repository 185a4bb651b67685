using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class FPSWalker : MonoBehaviour
{
	public float speed = 6f;

	public Transform cam = null;

	private CharacterController controller = null;

	public virtual void Start()
	{
		controller = (CharacterController)GetComponent(typeof(CharacterController));
	}

	public virtual void Update()
	{
		// Axis input runs from -1 to 1 on each axis, so a diagonal moves faster than a straight
		// line.
		Vector3 vector = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
		// Camera space means looking up or down adds vertical motion.
		vector = cam.TransformDirection(vector);
		vector *= speed;
		controller.Move(vector * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
