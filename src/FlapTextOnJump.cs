/*
 * Sets the assigned GUIText to FLAP on the frame the Jump button is pressed.
 */
using System;
using UnityEngine;

[Serializable]
public class FlapTextOnJump : MonoBehaviour
{
	public GUIText textext;

	public void Update()
	{
		if (Input.GetButtonDown("Jump"))
		{
			textext.text = "FLAP";
		}
	}

	public void Main()
	{
	}
}
