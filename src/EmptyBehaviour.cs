using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class EmptyBehaviour : MonoBehaviour
{
	public void Main()
	{
	}
}
