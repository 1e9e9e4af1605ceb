/*
 * Fires enemy bullets at the transform in target whenever it lies between 3 units and
 * attackDistance away, once every fireDelay seconds. Update checks range with checkTarget,
 * advances a timer, and when the timer is due picks one of four patterns by bulletStyle. Each
 * pattern clones bulletPrefab at this object's position, turns each clone to face target with
 * LookAt, then tilts some clones about their own x axis to spread the volley. The last pattern is
 * a coroutine that releases its bullets over time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class enemyWeapons : MonoBehaviour
{
	public bool bulletActive;

	/// <summary>
	/// Chooses the pattern: 0 one aimed bullet, 1 three bullets, 2 twelve, 3 a timed sweep of
	/// eight; any other value fires nothing, though the timer still resets.
	/// </summary>
	public int bulletStyle;

	public float bulletSpeed;

	public int bulletNumber;

	/// <summary>
	/// Whole seconds between volleys, compared against the float timer; 0 makes every in-range
	/// frame fire.
	/// </summary>
	public int fireDelay;

	public GameObject bulletPrefab;

	public Transform target;

	public float attackDistance;

	/// <summary>
	/// Set each frame by checkTarget and read right after it in Update.
	/// </summary>
	private bool shootFlag;

	/// <summary>
	/// Seconds of in-range time since the last volley; it starts at 0, so the first volley waits a
	/// full fireDelay.
	/// </summary>
	private float weapon_Fire_Timer;

	/// <summary>
	/// bulletActive starts true, so firing is on unless it is cleared; when false, Update skips
	/// even the range check.
	/// </summary>
	public enemyWeapons()
	{
		bulletActive = true;
	}

	public virtual void Update()
	{
		if (bulletActive)
		{
			checkTarget();
			if (shootFlag)
			{
				// Leaving range pauses the countdown instead of restarting it: with fireDelay 2
				// and 1.5 s already counted, the volley comes about 0.5 s after the target
				// re-enters range.
				if (weapon_Fire_Timer >= fireDelay)
				{
					weapon_Fire_Timer = 0f;
					if (bulletStyle == 0)
					{
						shoot();
					}
					else if (bulletStyle == 1)
					{
						way3Shoot();
					}
					else if (bulletStyle == 2)
					{
						way12Shoot();
					}
					else if (bulletStyle == 3)
					{
						// A sweep spans 0.7 s of waits and each volley starts its own coroutine,
						// so with fireDelay 0 a new sweep begins every in-range frame and sweeps
						// overlap.
						StartCoroutine_Auto(roundShoot());
					}
				}
				weapon_Fire_Timer += Time.deltaTime;
			}
		}
	}

	/// <summary>
	/// Uses straight-line distance and the window is exclusive at both ends: with attackDistance
	/// 10, a target 5 away is fired at but one 2 or exactly 10 away is not, and an attackDistance
	/// of 3 or less never fires.
	/// </summary>
	public virtual void checkTarget()
	{
		Vector3 position = target.position - base.transform.position;
		float magnitude = position.magnitude;
		if (magnitude < attackDistance && magnitude > 3f)
		{
			shootFlag = true;
		}
		else
		{
			shootFlag = false;
		}
	}

	/// <summary>
	/// Instantiate returns a base Object, so it is cast to GameObject to reach the transform;
	/// LookAt points the bullet's forward axis at target.
	/// </summary>
	public virtual void shoot()
	{
		if (bulletPrefab != null)
		{
			UnityEngine.Object @object = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(@object as GameObject).transform.LookAt(target);
		}
	}

	public virtual void way3Shoot()
	{
		if (bulletPrefab != null)
		{
			UnityEngine.Object @object = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(@object as GameObject).transform.LookAt(target);
			// Each side bullet first aims at the target like the center one, then Rotate tilts it
			// 8 degrees one way or the other about its local x axis, giving a narrow fan.
			UnityEngine.Object object2 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object2 as GameObject).transform.LookAt(target);
			(object2 as GameObject).transform.Rotate(8f, 0f, 0f);
			UnityEngine.Object object3 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object3 as GameObject).transform.LookAt(target);
			(object3 as GameObject).transform.Rotate(-8f, 0f, 0f);
		}
	}

	/// <summary>
	/// Twelve bullets at 30-degree steps, 0 through 330, about each one's local x axis, so together
	/// they cover a full turn starting from the aimed direction.
	/// </summary>
	public virtual void way12Shoot()
	{
		if (bulletPrefab != null)
		{
			UnityEngine.Object @object = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(@object as GameObject).transform.LookAt(target);
			UnityEngine.Object object2 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object2 as GameObject).transform.LookAt(target);
			(object2 as GameObject).transform.Rotate(30f, 0f, 0f);
			UnityEngine.Object object3 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object3 as GameObject).transform.LookAt(target);
			(object3 as GameObject).transform.Rotate(60f, 0f, 0f);
			UnityEngine.Object object4 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object4 as GameObject).transform.LookAt(target);
			(object4 as GameObject).transform.Rotate(90f, 0f, 0f);
			UnityEngine.Object object5 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object5 as GameObject).transform.LookAt(target);
			(object5 as GameObject).transform.Rotate(120f, 0f, 0f);
			UnityEngine.Object object6 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object6 as GameObject).transform.LookAt(target);
			(object6 as GameObject).transform.Rotate(150f, 0f, 0f);
			UnityEngine.Object object7 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object7 as GameObject).transform.LookAt(target);
			(object7 as GameObject).transform.Rotate(180f, 0f, 0f);
			UnityEngine.Object object8 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object8 as GameObject).transform.LookAt(target);
			(object8 as GameObject).transform.Rotate(210f, 0f, 0f);
			UnityEngine.Object object9 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object9 as GameObject).transform.LookAt(target);
			(object9 as GameObject).transform.Rotate(240f, 0f, 0f);
			UnityEngine.Object object10 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object10 as GameObject).transform.LookAt(target);
			(object10 as GameObject).transform.Rotate(270f, 0f, 0f);
			UnityEngine.Object object11 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object11 as GameObject).transform.LookAt(target);
			(object11 as GameObject).transform.Rotate(300f, 0f, 0f);
			UnityEngine.Object object12 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(object12 as GameObject).transform.LookAt(target);
			(object12 as GameObject).transform.Rotate(330f, 0f, 0f);
		}
	}

	/// <summary>
	/// Tilt angles run 0, 8, 16, 24, 32 and back through 24, 16, 8, so the stream sweeps out and
	/// returns; the first two leave together and each later one 0.1 s after the one before, eight
	/// bullets in all.
	/// </summary>
	public virtual IEnumerator roundShoot()
	{
		if (bulletPrefab != null)
		{
			UnityEngine.Object instantiatedProjectile = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(instantiatedProjectile as GameObject).transform.LookAt(target);
			UnityEngine.Object instantiatedProjectile2 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(instantiatedProjectile2 as GameObject).transform.LookAt(target);
			(instantiatedProjectile2 as GameObject).transform.Rotate(8f, 0f, 0f);
			yield return new WaitForSeconds(0.1f);
			UnityEngine.Object instantiatedProjectile3 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(instantiatedProjectile3 as GameObject).transform.LookAt(target);
			(instantiatedProjectile3 as GameObject).transform.Rotate(16f, 0f, 0f);
			yield return new WaitForSeconds(0.1f);
			UnityEngine.Object instantiatedProjectile4 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(instantiatedProjectile4 as GameObject).transform.LookAt(target);
			(instantiatedProjectile4 as GameObject).transform.Rotate(24f, 0f, 0f);
			yield return new WaitForSeconds(0.1f);
			UnityEngine.Object instantiatedProjectile5 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(instantiatedProjectile5 as GameObject).transform.LookAt(target);
			(instantiatedProjectile5 as GameObject).transform.Rotate(32f, 0f, 0f);
			yield return new WaitForSeconds(0.1f);
			UnityEngine.Object instantiatedProjectile6 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(instantiatedProjectile6 as GameObject).transform.LookAt(target);
			(instantiatedProjectile6 as GameObject).transform.Rotate(24f, 0f, 0f);
			yield return new WaitForSeconds(0.1f);
			UnityEngine.Object instantiatedProjectile7 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(instantiatedProjectile7 as GameObject).transform.LookAt(target);
			(instantiatedProjectile7 as GameObject).transform.Rotate(16f, 0f, 0f);
			yield return new WaitForSeconds(0.1f);
			UnityEngine.Object instantiatedProjectile8 = Instantiate(original: bulletPrefab, position: base.transform.position, rotation: base.transform.rotation);
			(instantiatedProjectile8 as GameObject).transform.LookAt(target);
			(instantiatedProjectile8 as GameObject).transform.Rotate(8f, 0f, 0f);
			// This final wait only delays the coroutine's end; no bullet follows it.
			yield return new WaitForSeconds(0.1f);
		}
	}
}
