using UnityEngine;

[System.Serializable]
public class enemyDamege : MonoBehaviour {

	public bool damageActive = true ;
	
	public GameObject  explosionPrefab;
	
	public int hitPoint = 10;
	
	/// <summary>
	/// Added to playerScore once, when hit points first reach zero or below.
	/// </summary>
	public int destroyScore = 100;
	
	// Boss mode is true
	public bool boss ;
	// Do something when you take a damage  
	public void ApplyDamage(int damage){
	
		// Already dead: later hits are ignored, so the score is never awarded twice.
		if(hitPoint <= 0) return;
		
		// With damageActive false, hits do not lower hitPoint.
		if(damageActive == true)  hitPoint -= damage;
	
		if(hitPoint <= 0){
		
			// Yeah , I killed an enemy object 
			GameController.playerScore += destroyScore;
			
			// Execute 
			Kill();
		}
	
	}
	
	// kill 
	public void Kill(){
	
		// set the stageClear flag if this enemy is a boss 
		if(boss ) GameController.stageClearFlag = true ;
		
		// explosion object instutiate at the enemy's position 
		if(explosionPrefab) Instantiate(explosionPrefab, transform.position , transform.rotation);
	
		Destroy(gameObject);
	}
}
