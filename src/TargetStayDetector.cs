using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class TargetStayDetector : MonoBehaviour
{
	public Transform collisionWith;

	public void OnCollisionStay(Collision other)
	{
		TargetStayDetector self = this;
		// A collision is reduced to its collider so both event kinds share one check.
		Collider other2 = (Collider)RuntimeServices.Coerce(other.collider, typeof(Collider));
		self.OnCollisionOrTriggerStay(other2);
	}

	public void OnTriggerStay(Collider other)
	{
		TargetStayDetector self = this;
		Collider other2 = other;
		self.OnCollisionOrTriggerStay(other2);
	}

	public void OnCollisionOrTriggerStay(Collider other)
	{
		// Runs on every physics step while contact lasts.
		if (other.gameObject.transform == collisionWith)
		{
		}
	}

	public void Main()
	{
	}
}
