/*
 * When the collisionWith Transform touches this object, by collision or by trigger, the assigned
 * GUIText shows an end message.
 */
using System;
using UnityEngine;

[Serializable]
public class CloudEndTextOnEnter : MonoBehaviour
{
	public GUIText textext;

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
		// Collision and trigger events both arrive here, so either kind of contact with that one
		// Transform sets the text.
		if (other.gameObject.transform == collisionWith)
		{
			textext.text = "YOU REACHED A CLOUD\n(the end)";
		}
	}

	public void Main()
	{
	}
}
