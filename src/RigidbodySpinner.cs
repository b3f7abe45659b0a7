/*
 * While the raw Horizontal value is exactly -1, turns the rigidbody by eulerAngleVelocity degrees
 * per second through MoveRotation.
 */
using System;
using UnityEngine;

[Serializable]
public class RigidbodySpinner : MonoBehaviour
{
	public float xAxis;

	public float yAxis;

	public float zAxis;

	public Vector3 eulerAngleVelocity;

	public bool relativeToWorld;

	public RigidbodySpinner()
	{
		xAxis = 0f;
		yAxis = 0f;
		zAxis = 0f;
		eulerAngleVelocity = Vector3.zero;
		relativeToWorld = false;
	}

	public void Update()
	{
		if (Input.GetAxisRaw("Horizontal") == -1f)
		{
			Quaternion deltaRotation = Quaternion.Euler(eulerAngleVelocity * Time.deltaTime);
			// Putting deltaRotation on the right applies the turn in the body's local frame; with
			// the default zero eulerAngleVelocity, the rotation does not change.
			base.rigidbody.MoveRotation(base.rigidbody.rotation * deltaRotation);
		}
	}

	public void Main()
	{
	}
}
