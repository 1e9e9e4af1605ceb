/*
 * Drives the player ship: each frame it scrolls right at the camera's speed, applies
 * screen-clamped input movement, and on a Z press fires every weapon the power-up flags enable,
 * from the ship and from each object tagged option. powerUpActive turns on those flags or adds
 * trailing options, which AddOption chains one behind another. Touching an enemy or BG object
 * spawns an explosion and takes a life from GameController.
 */
using System;
using UnityEngine;

[Serializable]
public class playerScript : MonoBehaviour
{
	public float playerSpeed;

	public Rigidbody bullet;

	public Rigidbody missile;

	public Rigidbody twin;

	public Rigidbody laser;

	public GameObject option;

	public Transform explosion;

	public bool optionFlag;

	/// <summary>
	/// Static so optionController can read the current scroll rate; refreshed from
	/// cameraController.speed at the top of each Update.
	/// </summary>
	public static float playerConstSpeed;

	private cameraController cameraController;

	private bool missileFlag;

	private bool doubleFlag;

	private bool laserFlag;

	private int PlayerOption;

	private Transform target;

	public playerScript()
	{
		optionFlag = true;
	}

	public virtual void Start()
	{
		cameraController = (GameObject.Find("Main Camera").GetComponent("cameraController") as cameraController);
		target = GameObject.Find("player").transform;
		missileFlag = false;
		doubleFlag = false;
		laserFlag = false;
		PlayerOption = 0;
	}

	public virtual void Update()
	{
		playerConstSpeed = cameraController.speed;
		Vector3 position = base.transform.position;
		position.x += Time.deltaTime * playerConstSpeed;
		base.transform.position = position;
		float moveX = playerSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
		float moveY = playerSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
		Vector3 nextPosition = new Vector3(base.transform.position.x + moveX, base.transform.position.y + moveY, base.transform.position.z);
		// The check uses the viewport point of the would-be position, where 0 to 1 spans the
		// screen; each axis is cancelled on its own, so at viewport x 0.98 horizontal input stops
		// while vertical input still moves the ship.
		Vector2 viewportPoint = Camera.main.WorldToViewportPoint(nextPosition);
		if (viewportPoint.x < 0.025f || viewportPoint.x > 0.975f)
		{
			moveX = 0f;
		}
		if (viewportPoint.y < 0.05f || viewportPoint.y > 0.95f)
		{
			moveY = 0f;
		}
		base.transform.Translate(moveX, moveY, 0f, Space.World);
		// Shots fire only on the frame the key goes down, not while it is held.
		if (!Input.GetKeyDown("z"))
		{
			return;
		}
		// Once laserFlag is set, the plain bullet is replaced by the laser below.
		if (!laserFlag)
		{
			Instantiate(bullet, base.transform.position, base.transform.rotation);
			if (optionFlag)
			{
				foreach (GameObject optionObject in GameObject.FindGameObjectsWithTag("option"))
				{
					Instantiate(bullet, optionObject.transform.position, optionObject.transform.rotation);
				}
			}
		}
		if (doubleFlag)
		{
			Instantiate(twin, base.transform.position, base.transform.rotation);
			if (optionFlag)
			{
				foreach (GameObject optionObject in GameObject.FindGameObjectsWithTag("option"))
				{
					Instantiate(twin, optionObject.transform.position, optionObject.transform.rotation);
				}
			}
		}
		if (laserFlag)
		{
			Instantiate(laser, base.transform.position, base.transform.rotation);
			if (optionFlag)
			{
				foreach (GameObject optionObject in GameObject.FindGameObjectsWithTag("option"))
				{
					Instantiate(laser, optionObject.transform.position, optionObject.transform.rotation);
				}
			}
		}
		if (missileFlag)
		{
			Instantiate(missile, base.transform.position, base.transform.rotation);
			// Being the last block, this return skips only the option missiles.
			if (!optionFlag)
			{
				return;
			}
			foreach (GameObject optionObject in GameObject.FindGameObjectsWithTag("option"))
			{
				Instantiate(missile, optionObject.transform.position, optionObject.transform.rotation);
			}
		}
	}

	/// <summary>
	/// Codes: 1 multiplies speed by 1.2 each time (5 becomes 6, then 7.2), 2 adds missiles, 3 adds
	/// twin shots, 4 switches to laser and drops twin, 5 adds an option up to four; other codes do
	/// nothing.
	/// </summary>
	public virtual void powerUpActive(int optionState)
	{
		if (optionState == 1)
		{
			playerSpeed *= 1.2f;
			return;
		}
		if (optionState == 2)
		{
			missileFlag = true;
			return;
		}
		if (optionState == 3)
		{
			doubleFlag = true;
			return;
		}
		if (optionState == 4)
		{
			laserFlag = true;
			doubleFlag = false;
			return;
		}
		if (optionState == 5)
		{
			if (PlayerOption < 4)
			{
				PlayerOption++;
				AddOption();
			}
			print("PlayerOption=" + PlayerOption);
		}
	}

	/// <summary>
	/// From powerUpActive, PlayerOption is already incremented, so the first option seeks index 0,
	/// finds none and keeps a null target, which optionController replaces with the player in
	/// Start; the second seeks index 1, the first option, and so on, forming a chain.
	/// </summary>
	public virtual void AddOption()
	{
		Transform optionTarget = null;
		if (PlayerOption > 0)
		{
			foreach (GameObject optionObject in GameObject.FindGameObjectsWithTag("option"))
			{
				if ((optionObject.GetComponent("optionController") as optionController).index == PlayerOption - 1)
				{
					optionTarget = optionObject.transform;
				}
			}
		}
		else if (PlayerOption == 0)
		{
			optionTarget = base.transform;
		}
		Vector3 position = new Vector3(base.transform.position.x - 1f, base.transform.position.y, base.transform.position.z);
		GameObject newOption = Instantiate(option, position, base.transform.rotation) as GameObject;
		(newOption.GetComponent("optionController") as optionController).target = optionTarget;
		(newOption.GetComponent("optionController") as optionController).index = PlayerOption;
	}

	public virtual void ApplyItem(int itemType)
	{
		GameController.optionHit = true;
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.gameObject.tag == "enemy")
		{
			Instantiate(original: explosion, position: base.transform.position, rotation: base.transform.rotation);
			GameController.playerLives--;
		}
		else if (otherObject.gameObject.tag == "BG")
		{
			Instantiate(original: explosion, position: base.transform.position, rotation: base.transform.rotation);
			GameController.playerLives--;
		}
	}
}
