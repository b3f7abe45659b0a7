/*
 * When collisionWith touches this object, by collision or by trigger, a death message is shown and
 * the bob GameObject is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class DeathOnCollision : MonoBehaviour
{
	public GUIText textex;

	public GameObject bob;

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
			textex.text = "THERE IS NO WIN CONDITION\nYOU DIED THOUGH";
			// Unity carries out Destroy after the current update loop, so bob still exists for the
			// rest of this frame.
			UnityEngine.Object.Destroy(bob);
		}
	}

	public void Main()
	{
	}
}
