/*
 * Moves a player missile right each frame while hugging ground tagged BG, and on touching an enemy
 * spawns explosion, sends ApplyDamage with damage (default 10) up the hierarchy and destroys
 * itself.
 */
using System;
using UnityEngine;

[Serializable]
public class missileScript : MonoBehaviour
{
	public int bulletSpeed;

	public int damage;

	public Transform explosion;

	public missileScript()
	{
		damage = 10;
	}

	public virtual void Update()
	{
		RaycastHit hitInfo = default(RaycastHit);
		int layerMask = 512;
		// The ray looks 2 units straight down on the layers in the mask: with no hit the missile
		// drops; over BG it drops while above 0.5 units and below 0.5 takes an extra right step,
		// so near ground it advances at double speed.
		if (Physics.Raycast(base.transform.position, Vector3.down, out hitInfo, 2f, layerMask))
		{
			float distance = hitInfo.distance;
			if (hitInfo.collider.gameObject.tag == "BG")
			{
				if (distance > 0.5f)
				{
					base.transform.Translate(Vector3.down * bulletSpeed * Time.deltaTime);
				}
				else if (distance < 0.5f)
				{
					base.transform.Translate(Vector3.right * bulletSpeed * Time.deltaTime);
				}
			}
		}
		else
		{
			base.transform.Translate(Vector3.down * bulletSpeed * Time.deltaTime);
		}
		base.transform.Translate(Vector3.right * bulletSpeed * Time.deltaTime);
		UnityEngine.Object.Destroy(base.gameObject, 5f);
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.gameObject.tag == "enemy")
		{
			Instantiate(original: explosion, position: base.transform.position, rotation: base.transform.rotation);
			otherObject.gameObject.SendMessageUpwards("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
