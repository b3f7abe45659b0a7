/*
 * Each frame, sets this transform's Z angle from the local clock hour at -30 degrees per hour;
 * with relativeToWorld set, it instead rotates by the hour value about world axes.
 */
using System;
using UnityEngine;

[Serializable]
public class HourHandRotator : MonoBehaviour
{
	public float xAxis;

	public float yAxis;

	public bool relativeToWorld;

	public HourHandRotator()
	{
		xAxis = 0f;
		yAxis = 0f;
		relativeToWorld = false;
	}

	public void Update()
	{
		// Hour runs from 0 to 23, so for example 15:00 gives -15, and -15 × 30 = -450 degrees, the
		// same pose as -90.
		int hours = checked(DateTime.Now.Hour * -1);
		int degreesPerHour = 30;
		if (relativeToWorld)
		{
			base.transform.Rotate(new Vector3(xAxis, yAxis, hours), Space.World);
		}
		else
		{
			base.transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, checked(hours * degreesPerHour)));
		}
	}

	public void Main()
	{
	}
}
