/*
 * Keeps a ten-slot high-score table in PlayerPrefs under the keys "<i>HScore" and "<i>HScoreName",
 * with slot 0 the highest. InitScore seeds default entries only when slot 0 is missing. AddScore
 * inserts a score and carries each displaced entry down one slot.
 */
using UnityEngine;

[System.Serializable]
public class ScoreScript : MonoBehaviour {

	// add score to the ranking data 
	public static void AddScore(string name , int score){
	
		int tmpScore = 0;
		string tmpName = null ;
		
		int oldScore = 0;
		string oldName = null ;
		
		tmpScore 	= score ;
		tmpName		= name ;
		// search the ranking data (10 data sets )
		for(int i = 0 ; i < 10 ; i++){
		
			if(PlayerPrefs.HasKey(i +"HScore")){
		
				// Strict less-than means an equal score stays below the older entry. For example,
				// adding 70000 to 100000, 80000, 60000 writes slot 2, then carries 60000 onward,
				// and slot 9's old score drops off.
				if( PlayerPrefs.GetInt(i +"HScore") < tmpScore  ){
				
					// score saving 
					oldScore		= 		PlayerPrefs.GetInt(i +"HScore");
					oldName			=		PlayerPrefs.GetString(i +"HScoreName");
					
					PlayerPrefs.SetInt(i +"HScore", tmpScore );
					PlayerPrefs.SetString(i +"HScoreName", tmpName );
					
					
					tmpScore	= 	oldScore;
					tmpName		=	oldName;
				}
			}
			else{
			
				//score saving2 
				PlayerPrefs.SetInt(i +"HScore", tmpScore );
				PlayerPrefs.SetString(i +"HScoreName", tmpName );
					
				// An empty slot takes the carried entry, and any later empty slots get 0 and an
				// empty name.
				tmpScore	= 0 ;
				tmpName		= string.Empty ;
			}
		
		}
	}
	
	// init the ranking data 
	public static void InitScore(){
	
		int[] InitHighScore = new int[] {100000 ,80000, 60000 ,40000 , 20000,  10000 , 5000 , 3000 , 1000 , 100 };
		string[] InitHighName = new string[] {"AAA" ,"BBB", "CCC" ,"DDD" , "EEE",  "FFF" , "GGG" , "HHH" , "III" , "JJJ" };
		
		if(!PlayerPrefs.HasKey("0HScore")){
		
			for(int i = 0 ; i < 10 ; i++){
			
				//score saving
				PlayerPrefs.SetInt(i +"HScore", InitHighScore[i] );
				PlayerPrefs.SetString(i +"HScoreName", InitHighName[i] );
			}
		}
		
	}
	
	// Print the ranking data 
	public static void PrintScore(){
	
		int tmpScore = 0;
		string tmpName = null ;
		
		for(int i = 0 ; i < 10 ; i++){
		
			if(PlayerPrefs.HasKey(i +"HScore")){
		
				//get and draw the score  
				tmpScore	 =			PlayerPrefs.GetInt(i +"HScore");
				tmpName	=		PlayerPrefs.GetString(i +"HScoreName");
				
				print("HScore" + i + "=" +tmpScore);
				print("Name"+ i + "="+ tmpName);
				
			}
		
		}
	}
}
