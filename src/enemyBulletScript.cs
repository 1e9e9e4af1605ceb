using UnityEngine;

[System.Serializable]
public class enemyBulletScript : MonoBehaviour {

	public int bulletSpeed;
	public Transform explosion ;
	/// <summary>
	/// Overwritten in Start with the object named "player".
	/// </summary>
	public Transform target ;
	
	public bool homingActive = true ;
	public bool AimingActive = true ;
	public int projectType ;
	
	// time you are able to follow the Player 
	public float aimingTime = 2  ;
	
	/// <summary>
	/// Seconds before the bullet is removed.
	/// </summary>
	public float destroyTime = 1.5f ;
	
	// rotation offset 
	public float rotationOffset ;
	
	// Aiming Timer 
	private float aimingTimer ; 
	
	// Use this for initialization
	public void Start () {
	
		// refernce the player 
		target	= GameObject.Find("player").transform ;
	
	}
	
	// Update is called once per frame
	public void Update () {
	
		// Turns to face the player only for the first aimingTime seconds; after that it keeps its
		// last heading.
		if(aimingTimer <= aimingTime && AimingActive == true  )
			transform.LookAt(target);	
		
		// move to x 
		switch(projectType) {
		
			// projectType picks the local axis of travel; 0 follows the aimed forward direction,
			// and values outside 0..4 leave the bullet still.
			case 0:
				// move normal
				transform.Translate(Vector3.forward * bulletSpeed * Time.deltaTime)  ;
				break;
			case 1:
					// move normal
				transform.Translate(Vector3.left * bulletSpeed * Time.deltaTime)  ;
				break;
			case 2:
					// move normal
				transform.Translate(Vector3.up * bulletSpeed * Time.deltaTime)  ;
				break;
			case 3:
					// move normal
				transform.Translate(Vector3.right * bulletSpeed * Time.deltaTime)  ;
				break;
			case 4:
					// move normal
				transform.Translate(Vector3.down * bulletSpeed * Time.deltaTime)  ;
				break;
		}
		
		// delete 
		UnityEngine.Object.Destroy(gameObject , destroyTime );
		
		// add time 
		aimingTimer += Time.deltaTime ;
	}
	
	public void OnTriggerEnter (Collider otherObject  ){

		// A player hit costs one life; touching background or option objects removes the bullet
		// with no effect.
		if(otherObject.gameObject.tag == "Player" ) {
			// It's use for spawning the explosion at the bullet's position 
			Transform hit;
			
			// explosion object instutiate 
			hit = UnityEngine.Object.Instantiate(explosion, transform.position , transform.rotation) as Transform;
			
			// GameController. player life -- 
			GameController.playerLives --;
			
			UnityEngine.Object.Destroy(gameObject);
		}
		else if(otherObject.gameObject.tag == "BG" || otherObject.gameObject.tag == "option") {
		
			UnityEngine.Object.Destroy(gameObject);
		}
		
	}
}
