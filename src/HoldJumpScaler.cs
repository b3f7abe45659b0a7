/*
 * While Jump is held, localScale grows by 0.1 per second on every axis, so one second of holding
 * adds 0.1 to each component.
 */
using System;
using UnityEngine;

[Serializable]
public class HoldJumpScaler : MonoBehaviour
{
	public void Update()
	{
		if (Input.GetButton("Jump"))
		{
			base.transform.localScale = base.transform.localScale + 0.1f * new Vector3(Time.deltaTime, Time.deltaTime, Time.deltaTime);
		}
	}

	public void Main()
	{
	}
}
