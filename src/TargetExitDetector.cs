/*
 * Sends collision exit and trigger exit events through one check for the collisionWith Transform;
 * a match takes no action.
 */
using System;
using UnityEngine;

[Serializable]
public class TargetExitDetector : MonoBehaviour
{
	public Transform collisionWith;

	public void OnCollisionExit(Collision other)
	{
		OnCollisionOrTriggerExit(other.collider);
	}

	public void OnTriggerExit(Collider other)
	{
		OnCollisionOrTriggerExit(other);
	}

	public void OnCollisionOrTriggerExit(Collider other)
	{
		if (other.gameObject.transform == collisionWith)
		{
		}
	}

	public void Main()
	{
	}
}
