/*
 * Checks each frame for a raw Vertical value of exactly +1; no action follows.
 */
using System;
using UnityEngine;

[Serializable]
public class VerticalUpWatcher : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetAxisRaw("Vertical") == 1f)
		{
		}
	}

	public void Main()
	{
	}
}
