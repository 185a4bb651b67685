/*
 * Each frame, drives the attached CharacterController from the Horizontal and Vertical input axes,
 * rotated into cam's space and scaled by speed.
 */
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
		controller = GetComponent<CharacterController>();
	}

	public virtual void Update()
	{
		Vector3 moveDirection = new Vector3(Input.GetAxis("Horizontal"), 0f, Input.GetAxis("Vertical"));
		moveDirection = cam.TransformDirection(moveDirection);
		moveDirection *= speed;
		// Scaling by deltaTime makes speed a per-second rate, independent of frame rate.
		controller.Move(moveDirection * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
