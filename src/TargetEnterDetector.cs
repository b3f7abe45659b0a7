using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class TargetEnterDetector : MonoBehaviour
{
	public Transform collisionWith;

	public void OnCollisionEnter(Collision other)
	{
		TargetEnterDetector self = this;
		// A collision is reduced to its collider so both event kinds share one check.
		Collider other2 = (Collider)RuntimeServices.Coerce(other.collider, typeof(Collider));
		self.OnCollisionOrTriggerEnter(other2);
	}

	public void OnTriggerEnter(Collider other)
	{
		TargetEnterDetector self = this;
		Collider other2 = other;
		self.OnCollisionOrTriggerEnter(other2);
	}

	public void OnCollisionOrTriggerEnter(Collider other)
	{
		// A match is by the exact transform only, not by children of the target.
		if (other.gameObject.transform == collisionWith)
		{
		}
	}

	public void Main()
	{
	}
}
