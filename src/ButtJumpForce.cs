/*
 * Each time the ButtJump button is pressed, the butt rigidbody is pushed along this object's up
 * axis with a force of jumpForce.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtJumpForce : MonoBehaviour
{
	public GameObject butt;

	public float jumpForce;

	public void Update()
	{
		if (Input.GetButtonDown("ButtJump"))
		{
			butt.rigidbody.AddForce(base.transform.up * jumpForce);
		}
	}

	public void Main()
	{
	}
}
