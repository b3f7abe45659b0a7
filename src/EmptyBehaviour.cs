/*
 * A component with no behaviour of its own; its only method, Main, is empty.
 */
using System;
using UnityEngine;

[Serializable]
public class EmptyBehaviour : MonoBehaviour
{
	public void Main()
	{
	}
}
