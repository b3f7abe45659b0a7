using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class TargetExitDetector : MonoBehaviour
{
	public Transform collisionWith;

	public void OnCollisionExit(Collision other)
	{
		TargetExitDetector self = this;
		// A collision is reduced to its collider so both event kinds share one check.
		Collider other2 = (Collider)RuntimeServices.Coerce(other.collider, typeof(Collider));
		self.OnCollisionOrTriggerExit(other2);
	}

	public void OnTriggerExit(Collider other)
	{
		TargetExitDetector self = this;
		Collider other2 = other;
		self.OnCollisionOrTriggerExit(other2);
	}

	public void OnCollisionOrTriggerExit(Collider other)
	{
		// A match is by the exact transform only.
		if (other.gameObject.transform == collisionWith)
		{
		}
	}

	public void Main()
	{
	}
}
