/*
 * Each frame, moves this transform down by gravity times deltaTime, which gives a constant speed
 * of 9.81 units per second rather than an acceleration.
 */
using System;
using UnityEngine;

[Serializable]
public class Gravitas : MonoBehaviour
{
	public float gravity;

	public Gravitas()
	{
		gravity = 9.81f * -1f;
	}

	public void Update()
	{
		base.transform.position = base.transform.position + new Vector3(0f, gravity, 0f) * Time.deltaTime;
	}

	public void Main()
	{
	}
}
