using UnityEngine;

[System.Serializable]
public class BG_Space_Control : MonoBehaviour {

	public float speed = 0.5f; 

	// Update is called once per frame
	public void  Update () {

		// Once scrolled past x = -20 it snaps back to 0, so the background loops without end.
		if(transform.position.x < -20.0f) {

			// Change the back groundPosition  
			Vector3 pos = transform.position;
			pos.x		= 0.0f;
			transform.position = pos;

		}
	
		// Move the background 
		transform.position = new Vector3(transform.position.x - Time.deltaTime * speed, transform.position.y, transform.position.z);
	}
}
