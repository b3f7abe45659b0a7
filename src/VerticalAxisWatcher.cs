/*
 * Checks each frame for any nonzero raw Vertical input; the constructor, Start and the branch are
 * all empty.
 */
using System;
using UnityEngine;

[Serializable]
public class VerticalAxisWatcher : MonoBehaviour
{
	public VerticalAxisWatcher()
	{
	}

	public void Start()
	{
	}

	public void Update()
	{
		if (Input.GetAxisRaw("Vertical") != 0f)
		{
		}
	}

	public void Main()
	{
	}
}
