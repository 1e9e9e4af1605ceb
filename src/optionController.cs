/*
 * Makes an option trail its target, the player by default: beyond 1.5 units it moves toward it at
 * 8 units per second, and each frame it also drifts right at the player's scroll speed.
 */
using System;
using UnityEngine;

[Serializable]
public class optionController : MonoBehaviour
{
	public Transform target;

	public int index;

	public virtual void Start()
	{
		if (target == null)
		{
			target = GameObject.Find("player").transform;
		}
	}

	public virtual void Update()
	{
		Vector3 position = target.position - base.transform.position;
		float magnitude = position.magnitude;
		if (!(magnitude < 1.5f))
		{
			Vector3 normalized = position.normalized;
			base.transform.Translate(normalized * Time.deltaTime * 8f);
		}
		Vector3 position2 = base.transform.position;
		position2.x += Time.deltaTime * playerScript.playerConstSpeed;
		base.transform.position = position2;
	}
}
