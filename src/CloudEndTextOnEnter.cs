using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CloudEndTextOnEnter : MonoBehaviour
{
	public GUIText textext;

	public Transform collisionWith;

	public void OnCollisionEnter(Collision other)
	{
		CloudEndTextOnEnter self = this;
		// A collision is reduced to its collider so solid and trigger contacts act the same.
		Collider other2 = (Collider)RuntimeServices.Coerce(other.collider, typeof(Collider));
		self.OnCollisionOrTriggerEnter(other2);
	}

	public void OnTriggerEnter(Collider other)
	{
		CloudEndTextOnEnter self = this;
		Collider other2 = other;
		self.OnCollisionOrTriggerEnter(other2);
	}

	public void OnCollisionOrTriggerEnter(Collider other)
	{
		// Only the assigned target shows the end message.
		if (other.gameObject.transform == collisionWith)
		{
			textext.text = "YOU REACHED A CLOUD\n(the end)";
		}
	}

	public void Main()
	{
	}
}
