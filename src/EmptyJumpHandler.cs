/*
 * Checks each frame for a Jump press; the branch takes no action.
 */
using System;
using UnityEngine;

[Serializable]
public class EmptyJumpHandler : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetButtonDown("Jump"))
		{
		}
	}

	public void Main()
	{
	}
}
