/*
 * Each Jump press moves this transform 10 units up in world space in a single step.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpRaiser : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetButtonDown("Jump"))
		{
			base.transform.position = base.transform.position + new Vector3(0f, 10f, 0f);
		}
	}

	public void Main()
	{
	}
}
