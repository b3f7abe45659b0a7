/*
 * When collisionWith touches this object, by collision or by trigger, a closing message is written
 * into the assigned GUIText, and it is written again on each later contact.
 */
using System;
using UnityEngine;

[Serializable]
public class WinTextOnEnter : MonoBehaviour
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
		if (other.gameObject.transform == collisionWith)
		{
			textext.text = "how does croquet work?\ndid you win?\nI think you won\nwhatever";
		}
	}

	public void Main()
	{
	}
}
