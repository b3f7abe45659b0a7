/*
 * Main converts prefab to a Unity Object and creates a copy of it at location's position plus
 * locationOffset, using location's rotation.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class PrefabSpawner : MonoBehaviour
{
	public object prefab;

	public Transform location;

	public Vector3 locationOffset;

	public void Main()
	{
		UnityEngine.Object.Instantiate((UnityEngine.Object)RuntimeServices.Coerce(prefab, typeof(UnityEngine.Object)), location.position + locationOffset, location.rotation);
	}
}
