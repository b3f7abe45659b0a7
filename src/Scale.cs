/*
 * Main sets localScale to scalePercentage percent of a unit scale, or of the current scale when
 * relativeToOriginalScale is false; for example, 50 gives 0.5 on each axis, or half the current
 * size.
 */
using System;
using UnityEngine;

[Serializable]
public class Scale : MonoBehaviour
{
	public bool relativeToOriginalScale;

	public float scalePercentage;

	public Scale()
	{
		relativeToOriginalScale = true;
		scalePercentage = 100f;
	}

	public void Main()
	{
		if (relativeToOriginalScale)
		{
			base.transform.localScale = scalePercentage / 100f * Vector3.one;
		}
		else
		{
			base.transform.localScale = scalePercentage / 100f * base.transform.localScale;
		}
	}
}
