/*
 * Sends collision stay and trigger stay events through one check for the collisionWith Transform;
 * a match takes no action.
 */
using System;
using UnityEngine;

[Serializable]
public class TargetStayDetector : MonoBehaviour
{
	public Transform collisionWith;

	public void OnCollisionStay(Collision other)
	{
		OnCollisionOrTriggerStay(other.collider);
	}

	public void OnTriggerStay(Collider other)
	{
		OnCollisionOrTriggerStay(other);
	}

	public void OnCollisionOrTriggerStay(Collider other)
	{
		if (other.gameObject.transform == collisionWith)
		{
		}
	}

	public void Main()
	{
	}
}
