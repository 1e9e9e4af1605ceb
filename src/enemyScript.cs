/*
 * Slides the enemy left at enemySpeed units per second and, each frame, shifts its y by a
 * ping-pong value between -0.15 and 0.15.
 */
using System;
using UnityEngine;

[Serializable]
public class enemyScript : MonoBehaviour
{
	public int enemySpeed;

	public virtual void Update()
	{
		base.transform.Translate(Vector3.left * enemySpeed * Time.deltaTime);
		moveAction();
	}

	public virtual void moveAction()
	{
		Vector3 position = base.transform.position;
		position.y += Mathf.PingPong(Time.time / 2f, 0.3f) - 0.15f;
		base.transform.position = position;
	}
}
