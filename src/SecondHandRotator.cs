/*
 * Each frame, sets this transform's Z angle from the local clock second at -6 degrees per second;
 * with relativeToWorld set, it instead rotates by the second value about world axes.
 */
using System;
using UnityEngine;

[Serializable]
public class SecondHandRotator : MonoBehaviour
{
	public float xAxis;

	public float yAxis;

	public bool relativeToWorld;

	public SecondHandRotator()
	{
		xAxis = 0f;
		yAxis = 0f;
		relativeToWorld = false;
	}

	public void Update()
	{
		// For example, second 30 gives -30, and -30 × 6 = -180 degrees, which points the hand
		// straight down from its start.
		int seconds = checked(DateTime.Now.Second * -1);
		int degreesPerSecond = 6;
		if (relativeToWorld)
		{
			base.transform.Rotate(new Vector3(xAxis, yAxis, seconds), Space.World);
		}
		else
		{
			base.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, checked(seconds * degreesPerSecond)));
		}
	}

	public void Main()
	{
	}
}
