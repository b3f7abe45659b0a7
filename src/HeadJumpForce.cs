/*
 * Each time HeadJump is pressed, the head rigidbody is pushed along this object's up axis by
 * jumpForce.
 */
using System;
using UnityEngine;

[Serializable]
public class HeadJumpForce : MonoBehaviour
{
	public GameObject head;

	public float jumpForce;

	public void Update()
	{
		if (Input.GetButtonDown("HeadJump"))
		{
			head.rigidbody.AddForce(base.transform.up * jumpForce);
		}
	}

	public void Main()
	{
	}
}
