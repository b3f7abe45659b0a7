/*
 * Checks each frame whether the Jump button was released; no action follows.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpReleaseWatcher : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetButtonUp("Jump"))
		{
		}
	}

	public void Main()
	{
	}
}
