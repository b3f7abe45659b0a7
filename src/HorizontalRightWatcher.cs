/*
 * Checks each frame for a raw Horizontal value of exactly +1; no action follows.
 */
using System;
using UnityEngine;

[Serializable]
public class HorizontalRightWatcher : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetAxisRaw("Horizontal") == 1f)
		{
		}
	}

	public void Main()
	{
	}
}
