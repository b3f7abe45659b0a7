/*
 * While Jump is held, rotates this transform by xAxis, yAxis and zAxis degrees per second, about
 * world axes or local axes depending on relativeToWorld.
 */
using System;
using UnityEngine;

[Serializable]
public class HoldJumpRotator : MonoBehaviour
{
	public float xAxis;

	public float yAxis;

	public float zAxis;

	public bool relativeToWorld;

	public HoldJumpRotator()
	{
		xAxis = 0.1f;
		yAxis = 0.1f;
		zAxis = 0.1f;
		relativeToWorld = false;
	}

	public void Update()
	{
		if (Input.GetButton("Jump"))
		{
			if (relativeToWorld)
			{
				// Space.World turns about the world axes, and the other branch uses the default
				// local space; at the 0.1 defaults, one second of holding adds 0.1 degrees on each
				// axis.
				base.transform.Rotate(new Vector3(xAxis, yAxis, zAxis) * Time.deltaTime, Space.World);
			}
			else
			{
				base.transform.Rotate(new Vector3(xAxis, yAxis, zAxis) * Time.deltaTime);
			}
		}
	}

	public void Main()
	{
	}
}
