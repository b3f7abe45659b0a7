/*
 * Checks each frame whether Jump is held; the branch takes no action.
 */
using System;
using UnityEngine;

[Serializable]
public class HoldJumpWatcher : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetButton("Jump"))
		{
		}
	}

	public void Main()
	{
	}
}
