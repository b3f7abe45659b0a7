/*
 * Each frame, while the player's Move component has underTheInfluence set, turns this transform to
 * face one unit up plus the negated raw input direction.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerLookAt : MonoBehaviour
{
	public GameObject player;

	public Move inquiry;

	public void Start()
	{
		// Update reads this cached component, so the player object must carry a Move.
		inquiry = (Move)player.GetComponent(typeof(Move));
	}

	public void Update()
	{
		if (inquiry.underTheInfluence)
		{
			base.transform.LookAt(new Vector3(Input.GetAxisRaw("Horizontal") * -1f, 1f, Input.GetAxisRaw("Vertical") * -1f) + base.transform.position);
		}
	}

	public void Main()
	{
	}
}
