/*
 * Clones enemyPrefab at this spawner's position and rotation once at Start, whatever the distance,
 * then every spawnDelay seconds (default 10) while the object named player is closer than
 * spawnDistance (default 10).
 */
using System;
using UnityEngine;

[Serializable]
public class enemySpawn : MonoBehaviour
{
	public GameObject enemyPrefab;

	public Transform target;

	public float spawnDistance;

	public float spawnDelay;

	private float enemy_spawn_Timer;

	private bool spawnFlag;

	public enemySpawn()
	{
		spawnDistance = 10f;
		spawnDelay = 10f;
	}

	public virtual void Start()
	{
		target = GameObject.Find("player").transform;
		spawn();
	}

	public virtual void Update()
	{
		checkTarget();
		if (spawnFlag)
		{
			// The timer only grows while in range, so leaving range pauses the countdown instead
			// of restarting it, and the first timed spawn needs a full spawnDelay in range.
			if (enemy_spawn_Timer >= spawnDelay)
			{
				enemy_spawn_Timer = 0f;
				spawn();
			}
			enemy_spawn_Timer += Time.deltaTime;
		}
	}

	public virtual void checkTarget()
	{
		Vector3 position = target.position - base.transform.position;
		float magnitude = position.magnitude;
		if (!(magnitude >= spawnDistance))
		{
			spawnFlag = true;
		}
		else
		{
			spawnFlag = false;
		}
	}

	public virtual void spawn()
	{
		if (enemyPrefab != null)
		{
			Instantiate(original: enemyPrefab, position: base.transform.position, rotation: base.transform.rotation);
		}
	}

	public virtual void OnDrawGizmos()
	{
		Gizmos.DrawIcon(base.transform.position, "Light Gizmo.tiff");
	}
}
