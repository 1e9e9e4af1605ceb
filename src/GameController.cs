/*
 * Runs one stage and the game's flow between levels. Awake seeds the ranking table and Start wires
 * up the camera and player, parks the boss off to the right, hides the option cursor and starts
 * the stage-number blink. Update drives a timeline from Time.timeSinceLevelLoad: at 95 s it wakes
 * the boss and stops the camera, and at 160 s it forces a stage clear. The stageEnd flag lets only
 * one of the stage-clear or game-over coroutines start per load. The static fields are shared with
 * other scripts and keep their values across LoadLevel, so they are reset by hand.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GameController : MonoBehaviour {

	public GUIText  timerText;
	public GUIText  messageText;
	public static int playerLives = 3;
	public static int playerScore ;
	public static int HiScore = 100000 ;
	public static bool stageClearFlag;
	public static int stageNum = 1;
	public GUISkin mainskin;
	
	private bool pauseFlag = false;
	private cameraController mainCamera;	
	private playerScript mainPlayer;
	private bool bossAwake = false;
	// the stage clear or the game over starts only once 
	private bool stageEnd = false;
	
	// option manegement 
	public int optionState 			= 0 ;
	public GUITexture optionCursor  ;
	
	public AudioClip se01  ;

	public static bool optionHit = false;
	
	public static int[] HScore ;
	public static string[] Name ;
	// Use this for initialization
	 public void Awake () {
		ScoreScript.InitScore();
		messageText.text = string.Empty;
	}

	// Use this for initialization
	 public void Start () {
		
		// Grab the main camera in the scene. 
		mainCamera	= GameObject.Find("Main Camera").GetComponent("cameraController") as cameraController;
		mainPlayer = GameObject.Find("player").GetComponent("playerScript") as playerScript;
		// set the boss to the far location
		Transform bossTransform = GameObject.Find("enemyBoss").transform ;
		bossTransform.position 	= new Vector3(100, 5, 0);
		bossAwake				= false;
		// The static flag survives the level reload, so it must be cleared here or the new stage
		// would end on its first frame.
		stageClearFlag 			= false;
		
		//init option state 
		optionState = 0 ;
		optionHit = false;
		
		Rect cursorInset = optionCursor.pixelInset;
		cursorInset.x = -1000 ;
		optionCursor.pixelInset = cursorInset;
		
		
		StartCoroutine(startInitialize());
	}
	
	// Update is called once per frame
	 public void Update () {
		timerText.text = "" + Time.timeSinceLevelLoad;

		
		// The bossAwake guard makes this run once per load, not every frame after 95 s.
		if( Time.timeSinceLevelLoad >= 95 && !bossAwake ){
		
			bossAwake = true;
	
			// Activate the boss 
			enemyController bossEnemy = GameObject.Find("enemyBoss").GetComponent("enemyController") as enemyController;
			bossEnemy.enemyActive = true;
			// Scrolling stops so the boss fight happens on a fixed screen.
			mainCamera.speed = 0;
		}
		
		// This ends the stage at 160 s even if the boss is still alive.
		if( Time.timeSinceLevelLoad >= 160  ) stageClearFlag = true ;
		
		
		// stage clear eventHandler 
		if( stageClearFlag && !stageEnd ){ stageEnd = true ; StartCoroutine(stageClear()); }
		
		
		// Option controll ==
		if( optionHit ) {
		
			// Each raised optionHit moves the cursor one slot, cycling 1 to 5 and then back to 0
			// (hidden).
			optionState ++;
			
			if( optionState > 5 ) optionState = 0;
			
			Rect cursorInset = optionCursor.pixelInset;
			if( optionState == 0 ) cursorInset.x = -1000 ;
			else cursorInset.x = 148 +  (optionState * 140) ;
			optionCursor.pixelInset = cursorInset;
			
			optionHit = false ;
		}
		
		
		// option selelct 
		if(Input.GetKeyDown("x") && optionState > 0 ){
		
			audio.clip = se01 ;
			audio.Play();
		
			// Apply the option to the player ;
			mainPlayer.powerUpActive(optionState);
		
			// The selection is used up, so the cursor goes back to hidden.
			optionState = 0;
			Rect cursorInset = optionCursor.pixelInset;
			cursorInset.x = -1000 ;
			optionCursor.pixelInset = cursorInset;
			
		}
		
		
		// gameover 
		if(playerLives <= 0 && !stageEnd ){ stageEnd = true ; StartCoroutine(GameOverMode()); }

		// pause Event Handler 
		if( Input.GetKeyDown("p")) PauseMode();
	}
	
	// Blink the stage number at the start 
	public IEnumerator startInitialize (){
	
		
		messageText.text = string.Empty;
		yield return new WaitForSeconds(0.5f);
		
		messageText.text = "STAGE " + stageNum;
		yield return new WaitForSeconds(0.5f);
		
		messageText.text = string.Empty;
		yield return new WaitForSeconds(0.5f);
		
		messageText.text = "STAGE " + stageNum;
		yield return new WaitForSeconds(0.5f);
		
		messageText.text = string.Empty;
		yield return new WaitForSeconds(0.5f);
		
		messageText.text = "STAGE " + stageNum;
		yield return new WaitForSeconds(0.5f);
		
		messageText.text = string.Empty;
		
	}

	
	// A pause mode function 
	public void PauseMode(){
	
		pauseFlag = !pauseFlag;

		if(pauseFlag){
			
			messageText.text	= "PAUSE";
			// Time.timeScale = 0 freezes deltaTime and WaitForSeconds, but Update still runs, so
			// pressing "p" again can resume.
			Time.timeScale = 0;
			AudioListener.pause = true ;
		
		}
		else {
		
			messageText.text	= string.Empty;
			Time.timeScale  = 1.0f ; 
			AudioListener.pause	= false ;
			
		}
	}
	
	public IEnumerator stageClear(){
	
		messageText.text = "STAGE CLEAR " ;
		yield return new WaitForSeconds(3.0f);	
		
		stageNum ++ ; 
		mainCamera.speed 	= 1.0f ;
		
		// stageNum starts at 1, so the first clear reloads level01 as stage 2 and the second clear
		// (stageNum 3) ends the game.
		if( stageNum >= 3 ) StartCoroutine(GameOverMode());
		else Application.LoadLevel("level01");
	}
	
	public IEnumerator GameOverMode(){
	
		messageText.text = "GAME OVER" ;
		yield return new WaitForSeconds(3.0f);	

		// add score to the ranking data 
		ScoreScript.AddScore("YOU", playerScore);

		// These statics outlive the scene change, so the next game starts fresh.
		stageNum = 1 ;	
		playerLives = 3 ;
		playerScore = 0 ;
		Application.LoadLevel("ranking");
	}

	 public void OnGUI(){
	
		// Set the new GUI skin 
		GUI.skin = mainskin;

		// デバッグ表示
		GUI.Label(new Rect(10, Screen.height -70, 200, 50), "Score: " + playerScore);
		GUI.Label(new Rect(Screen.width /2 , Screen.height -30, 400, 50), "HiScore: " + HiScore);
		GUI.Label(new Rect(10, Screen.height -50, 200, 50), "Lives: " + playerLives);
	}
}
