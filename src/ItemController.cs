using UnityEngine;

[System.Serializable]
public class ItemController : MonoBehaviour {

	public int    itemType;
	public float	speed = 5;
	// Update is called once per frame
	public void  Update () {
	
		// move the item away from the player 
		transform.Translate(Vector3.left * Time.deltaTime * speed);

	}
	
	 public void OnTriggerEnter ( Collider otherObject  ){
	
		// if it crashes into a player object , send a message up to the player
		// , passing the itemType 
		if(otherObject.gameObject.tag == "Player") {
		
			// DontRequireReceiver keeps this quiet if nothing above the player handles ApplyItem;
			// the item is removed either way.
			otherObject.gameObject.SendMessageUpwards("ApplyItem", itemType ,SendMessageOptions.DontRequireReceiver);
		
			// delete the item 
			UnityEngine.Object.Destroy(gameObject);
		}
	
	}
}
