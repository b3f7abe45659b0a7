/*
 * Main destroys the GameObject assigned to the @object field.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectDestroyer : MonoBehaviour
{
	public GameObject @object;

	public void Main()
	{
		UnityEngine.Object.Destroy(@object);
	}
}
