using UnityEngine;

[System.Serializable]
public class cameraController : MonoBehaviour {

	/// <summary>
	/// Units per second to the right; GameController sets it to 0 at the boss and 1 after a clear.
	/// </summary>
	public float speed = 0.5f ;

	// Update is called once per frame
	public void  Update () {
	
		// Move the camera 
		transform.position = new Vector3(transform.position.x + Time.deltaTime * speed, transform.position.y, transform.position.z);

	}
}
