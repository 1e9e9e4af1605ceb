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
		bool flag = true;
		// The scroll speed is taken from the camera each frame and published statically so helpers
		// scroll at the same rate.
		playerConstSpeed = cameraController.speed;
		float num3 = base.transform.position.x + Time.deltaTime * playerConstSpeed;
		Vector3 position = base.transform.position;
		position.x = num3;
		base.transform.position = position;
		float num = playerSpeed * Input.GetAxis("Horizontal") * Time.deltaTime;
		float num6 = playerSpeed * Input.GetAxis("Vertical") * Time.deltaTime;
		float x = base.transform.position.x + num;
		float y = base.transform.position.y + num6;
		Vector3 position2 = base.transform.position;
		Vector3 position3 = new Vector3(x, y, position2.z);
		// The move is tested on the proposed position in viewport space; each axis is zeroed
		// separately when it would leave the 2.5% side or 5% top and bottom margins, so the ship
		// can still slide along an edge.
		Vector2 vector5 = Camera.main.WorldToViewportPoint(position3);
		if (!(0.025f <= vector5.x) || !(vector5.x <= 0.975f))
		{
			num = 0f;
		}
		if (!(0.05f <= vector5.y) || !(vector5.y <= 0.95f))
		{
			num6 = 0f;
		}
		base.transform.Translate(num, num6, 0f, Space.World);
		// Weapons fire once per key press, not while held.
		if (!Input.GetKeyDown("z"))
		{
			return;
		}
		// The laser replaces the plain shot; twin shots and missiles add to whatever fires.
		if (!laserFlag)
		{
			UnityEngine.Object @object = Instantiate(bullet, base.transform.position, base.transform.rotation);
			if (optionFlag == flag)
			{
				GameObject[] array = null;
				array = GameObject.FindGameObjectsWithTag("option");
				int num2 = 0;
				GameObject[] array2 = array;
				int length = array2.Length;
				while (num2 < length)
				{
					UnityEngine.Object object2 = Instantiate(bullet, array2[num2].transform.position, array2[num2].transform.rotation);
					checked
					{
						num2++;
					}
				}
			}
		}
		if (doubleFlag)
		{
			UnityEngine.Object object3 = Instantiate(twin, base.transform.position, base.transform.rotation);
			if (optionFlag == flag)
			{
				GameObject[] array3 = null;
				array3 = GameObject.FindGameObjectsWithTag("option");
				int num4 = 0;
				GameObject[] array4 = array3;
				int length2 = array4.Length;
				while (num4 < length2)
				{
					// Each helper tagged option fires the same weapon from its own position.
					object obj = Instantiate(twin, array4[num4].transform.position, array4[num4].transform.rotation);
					checked
					{
						num4++;
					}
				}
			}
		}
		if (laserFlag)
		{
			UnityEngine.Object object4 = Instantiate(laser, base.transform.position, base.transform.rotation);
			if (optionFlag == flag)
			{
				GameObject[] array5 = null;
				array5 = GameObject.FindGameObjectsWithTag("option");
				int num7 = 0;
				GameObject[] array6 = array5;
				int length3 = array6.Length;
				while (num7 < length3)
				{
					object obj2 = Instantiate(laser, array6[num7].transform.position, array6[num7].transform.rotation);
					checked
					{
						num7++;
					}
				}
			}
		}
		if (missileFlag)
		{
			UnityEngine.Object object5 = Instantiate(missile, base.transform.position, base.transform.rotation);
			// Returning here is safe only because the missile block is the last weapon handled.
			if (!optionFlag)
			{
				return;
			}
			GameObject[] array7 = null;
			array7 = GameObject.FindGameObjectsWithTag("option");
			int num8 = 0;
			GameObject[] array8 = array7;
			int length4 = array8.Length;
			while (num8 < length4)
			{
				UnityEngine.Object object6 = Instantiate(missile, array8[num8].transform.position, array8[num8].transform.rotation);
				checked
				{
					num8++;
				}
			}
		}
	}

	public virtual void powerUpActive(int optionState)
	{
		int num = optionState;
		if (num == 1)
		{
			playerSpeed *= 1.2f;
			return;
		}
		if (num == 2)
		{
			missileFlag = true;
			return;
		}
		if (num == 3)
		{
			doubleFlag = true;
			return;
		}
		if (num == 4)
		{
			laserFlag = true;
			// Getting the laser turns off twin shots, and twin shots do not turn it back off.
			doubleFlag = false;
			return;
		}
		if (num == 5)
		{
			// At most four helpers; later option pickups only log the count.
			if (PlayerOption < 4)
			{
				PlayerOption = checked(PlayerOption + 1);
				AddOption();
			}
			print("PlayerOption=" + PlayerOption);
		}
	}

	public virtual void AddOption()
	{
		Transform transform = null;
		if (PlayerOption > 0)
		{
			GameObject[] array = null;
			array = GameObject.FindGameObjectsWithTag("option");
			int num = 0;
			GameObject[] array2 = array;
			int length = array2.Length;
			while (num < length)
			{
				// The new helper follows the one whose index is one lower, forming a chain behind
				// the player; the first helper follows the player itself.
				if ((array2[num].GetComponent("optionController") as optionController).index == checked(PlayerOption - 1))
				{
					transform = array2[num].transform;
				}
				checked
				{
					num++;
				}
			}
		}
		else if (PlayerOption == 0)
		{
			transform = base.transform;
		}
		GameObject gameObject = null;
		// New helpers appear one unit behind the player and then pull toward their chain target.
		float x = base.transform.position.x - 1f;
		float y = base.transform.position.y;
		Vector3 position = base.transform.position;
		Vector3 position2 = new Vector3(x, y, position.z);
		gameObject = (Instantiate(option, position2, base.transform.rotation) as GameObject);
		(gameObject.GetComponent("optionController") as optionController).target = transform;
		(gameObject.GetComponent("optionController") as optionController).index = PlayerOption;
	}

	public virtual void ApplyItem(int itemType)
	{
		GameController.optionHit = true;
	}

	public virtual void OnTriggerEnter(Collider otherObject)
	{
		if (otherObject.gameObject.tag == "enemy")
		{
			Transform transform = null;
			transform = (Instantiate(original: explosion, position: base.transform.position, rotation: base.transform.rotation) as Transform);
			// Touching an enemy or the background each costs one life; the ship is not destroyed
			// here.
			GameController.playerLives = checked(GameController.playerLives - 1);
		}
		else if (otherObject.gameObject.tag == "BG")
		{
			Transform transform2 = null;
			transform2 = (Instantiate(original: explosion, position: base.transform.position, rotation: base.transform.rotation) as Transform);
			GameController.playerLives = checked(GameController.playerLives - 1);
		}
	}
}
