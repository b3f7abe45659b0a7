/*
 * Each Jump press, while underTheInfluence is true, clears the rigidbody's velocity, then pushes
 * it up by jumpForce and sideways opposite the raw input axes by moveForce.
 */
using System;
using UnityEngine;

[Serializable]
public class Move : MonoBehaviour
{
	public float jumpForce;

	public float moveForce;

	public SpringJoint springexists;

	public bool underTheInfluence;

	public Move()
	{
		jumpForce = 500f;
		moveForce = 500f;
		underTheInfluence = true;
	}

	public void Update()
	{
		if (Input.GetButtonDown("Jump") && underTheInfluence)
		{
			// Clearing velocity first means every jump starts from rest, so repeated presses don't
			// add speed on top of each other.
			base.rigidbody.velocity = base.rigidbody.velocity * 0f;
			base.rigidbody.AddForce(Vector3.up * jumpForce);
			base.rigidbody.AddForce(new Vector3(Input.GetAxisRaw("Horizontal"), 0f, Input.GetAxisRaw("Vertical")) * (moveForce * -1f));
		}
	}

	public void Main()
	{
	}
}
