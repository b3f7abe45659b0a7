/*
 * Each frame, shows the local time as hour:minute:second while Jump is held, and a prompt
 * otherwise.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class TIME : MonoBehaviour
{
	public GUIText textex;

	public void Update()
	{
		if (Input.GetButton("Jump"))
		{
			// The parts are not zero-padded, so five past nine and seven seconds shows as 9:5:7.
			textex.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(DateTime.Now.Hour.ToString(), ":"), DateTime.Now.Minute.ToString()), ":"), DateTime.Now.Second.ToString());
		}
		else
		{
			textex.text = "TELL TIME\nSPACEBAR IF CORRECT";
		}
	}

	public void Main()
	{
	}
}
