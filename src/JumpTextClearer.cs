/*
 * Empties the assigned GUIText on the frame the Jump button is released.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpTextClearer : MonoBehaviour
{
	public GUIText textext;

	public void Update()
	{
		if (Input.GetButtonUp("Jump"))
		{
			textext.text = string.Empty;
		}
	}

	public void Main()
	{
	}
}
