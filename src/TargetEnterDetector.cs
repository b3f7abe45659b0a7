/*
 * Sends collision enter and trigger enter events through one check for the collisionWith
 * Transform; a match takes no action.
 */
using System;
using UnityEngine;

[Serializable]
public class TargetEnterDetector : MonoBehaviour
{
	public Transform collisionWith;

	public void OnCollisionEnter(Collision other)
	{
		OnCollisionOrTriggerEnter(other.collider);
	}

	public void OnTriggerEnter(Collider other)
	{
		OnCollisionOrTriggerEnter(other);
	}

	public void OnCollisionOrTriggerEnter(Collider other)
	{
		if (other.gameObject.transform == collisionWith)
		{
		}
	}

	public void Main()
	{
	}
}
