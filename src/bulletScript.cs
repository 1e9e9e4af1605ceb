using UnityEngine;

[System.Serializable]
public class bulletScript : MonoBehaviour {

	public int bulletSpeed;
	public int damage = 10 ;
	
	public Transform explosion ;
	public bool doubleFlag;
	// Update is called once per frame
	public void  Update () {
	
		float	dist	 = bulletSpeed * Time.deltaTime ;
	
		// move bullet 
		transform.Translate (Vector3.right * dist  );
	
		// A double bullet also climbs the same distance each frame, flying at 45 degrees upward.
		if(doubleFlag) transform.Translate (Vector3.up * dist  );
		
		// delete bullet 
		UnityEngine.Object.Destroy(gameObject, 1.5f);
	}
	
	public void OnTriggerEnter (Collider otherObject  ){

		if(otherObject.gameObject.tag == "enemy" ) {
			
			// spawn at the bullet's position 
			Transform hit;
			
			// create the explosion 
			hit = UnityEngine.Object.Instantiate(explosion, transform.position , transform.rotation) as Transform;
			
			// apply the damage to the touched enemy object 
		otherObject.gameObject.SendMessageUpwards("ApplyDamage" , damage , SendMessageOptions.DontRequireReceiver   );

			// The bullet is used up on any enemy hit, whether or not the enemy takes damage.
			UnityEngine.Object.Destroy(gameObject);
		}
	}
	
}
