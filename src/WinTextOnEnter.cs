using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class WinTextOnEnter : MonoBehaviour
{
	public GUIText textext;

	public Transform collisionWith;

	public void OnCollisionEnter(Collision other)
	{
		WinTextOnEnter self = this;
		// A collision is reduced to its collider so solid and trigger contacts act the same.
		Collider other2 = (Collider)RuntimeServices.Coerce(other.collider, typeof(Collider));
		self.OnCollisionOrTriggerEnter(other2);
	}

	public void OnTriggerEnter(Collider other)
	{
		WinTextOnEnter self = this;
		Collider other2 = other;
		self.OnCollisionOrTriggerEnter(other2);
	}

	public void OnCollisionOrTriggerEnter(Collider other)
	{
		// Only the assigned target shows the message; other contacts are ignored.
		if (other.gameObject.transform == collisionWith)
		{
			textext.text = "how does croquet work?\ndid you win?\nI think you won\nwhatever";
		}
	}

	public void Main()
	{
	}
}
