/*
 * Main rotates this transform once by xAxis, yAxis and zAxis degrees, about world axes if
 * relativeToWorld is true and local axes otherwise; the zero defaults leave it unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class Rotate : MonoBehaviour
{
	public float xAxis;

	public float yAxis;

	public float zAxis;

	public bool relativeToWorld;

	public Rotate()
	{
		xAxis = 0f;
		yAxis = 0f;
		zAxis = 0f;
		relativeToWorld = false;
	}

	public void Main()
	{
		if (relativeToWorld)
		{
			base.transform.Rotate(new Vector3(xAxis, yAxis, zAxis), Space.World);
		}
		else
		{
			base.transform.Rotate(new Vector3(xAxis, yAxis, zAxis));
		}
	}
}
