using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class EmptyJumpHandler : MonoBehaviour
{
	public void Update()
	{
		// Detects the press frame only.
		if (Input.GetButtonDown("Jump"))
		{
		}
	}

	public void Main()
	{
	}
}
