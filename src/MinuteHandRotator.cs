/*
 * Each frame, sets this transform's Z angle from the local clock minute at -6 degrees per minute;
 * with relativeToWorld set, it instead rotates by the minute value about world axes.
 */
using System;
using UnityEngine;

[Serializable]
public class MinuteHandRotator : MonoBehaviour
{
	public float xAxis;

	public float yAxis;

	public bool relativeToWorld;

	public MinuteHandRotator()
	{
		xAxis = 0f;
		yAxis = 0f;
		relativeToWorld = false;
	}

	public void Update()
	{
		// For example, minute 15 gives -15, and -15 × 6 = -90 degrees about Z, a quarter turn.
		int minutes = checked(DateTime.Now.Minute * -1);
		int degreesPerMinute = 6;
		if (relativeToWorld)
		{
			base.transform.Rotate(new Vector3(xAxis, yAxis, minutes), Space.World);
		}
		else
		{
			base.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, checked(minutes * degreesPerMinute)));
		}
	}

	public void Main()
	{
	}
}
