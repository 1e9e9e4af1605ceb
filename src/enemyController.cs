using UnityEngine;
using System.Collections;
using System.Globalization;

[System.Serializable]
public class enemyController : MonoBehaviour {
	
	public bool	enemyActive	;
	public TextAsset dataFile;
	private string[][] dataPairs;
	public string[] animNames;
	
	/// <summary>
	/// True only while no step is running, so a new step starts only after the last one finishes.
	/// </summary>
	private bool motionFlag = true;
	private int index;	

	public void Awake () { 
		// Looping keeps a blended clip playing for however long a step waits.
		animation.wrapMode 	= WrapMode.Loop ;
		animation.Stop();
	}

	// Use this for initialization
	public void Start () {
		// get the motiondata and parse 
		char delimiter		= "\n"[0];
		char delimiter2		= ","[0];
		// Each line is one step: type, argument, seconds; for example "move,2,3.0" moves left for
		// 3 seconds.
		string[] dataString	= dataFile.text.Split(delimiter);
		
		ArrayList dataArray					= new ArrayList();
		string[] dataPart ;
		
		for(int i = 0; i < dataString.Length ; i++){
			dataPart = dataString[i].Split(delimiter2);
			dataArray.Add(dataPart);	
		}
			
		dataPairs		= (string[][])dataArray.ToArray(typeof(string[]))	;
		
		index			=  0;
	}
	
	// Update is called once per frame
	public void Update () {
	
		// Steps run only once activated; the boss is switched on by GameController.
		if(enemyActive) motionControl();

	}
	
	public void  motionControl () {
	
		// wait for motion 
		if( motionFlag == true ){
		
			// get motion data 
			string motionType = dataPairs[index][0];
		
			// dispatch motion type 
			if( motionType == "anim" ) StartCoroutine(animationMode(index));
			else if(motionType == "move") StartCoroutine(moveMode(index));
			else if(motionType == "search") searchMode(index);
		}
	}
	
	/// <summary>
	/// Blends in animNames[second field], then waits the third field in seconds before the next
	/// step.
	/// </summary>
	public IEnumerator animationMode( int i){
	
		// set the flag to false before starting motion 
		motionFlag		= false ;
	
		// get animationdata 
		int data	= int.Parse(dataPairs[i][1]);
		
		// get delay time 
		float delay	= float.Parse(dataPairs[i][2], CultureInfo.InvariantCulture);
		
		// Play animation 
		animation.Blend(animNames[data] );
		
		// wait for end of the  animation 
		yield return new WaitForSeconds(delay);
		
		// motion is complete 
		motionFlag		= true ;
			
		// move to next index 
		index			+=  1;	

	}
	
	public IEnumerator moveMode( int i){
	
		// set the flag to false before starting motion 
		motionFlag = false;
		
		// get motiondata 
		int data = int.Parse(dataPairs[i][1]);
		
		// get delay time 
		float delay = float.Parse(dataPairs[i][2], CultureInfo.InvariantCulture);
		
		// move the enemy 
		while(delay > 0 ){
		
			Vector3 pos = transform.position;
			switch(data ){
			
			case 0:
				// move the enemy in the up and down direction 
				pos.y 	+= Mathf.PingPong(Time.time/5, 0.3f) - 0.15f;
				transform.position = pos;
				break;
			case 1:
				// move the enemy in the left and right direction 
				pos.x 	+= Mathf.PingPong(Time.time/5, 0.3f) - 0.15f;
				transform.position = pos;
				break;
			case 2:
				// move the enemy to the left 
				pos.x 	-= Time.deltaTime* 1.0f;
				transform.position = pos;
				break;
				
			}
		
			yield return null;
			
			// The countdown runs after each yielded frame, so a step lasts about its given
			// seconds.
			delay -= Time.deltaTime;
		}

		
		// mortion is complete		
		motionFlag		= true ;
			
		// move to next index 
		index			+=  1;	
		
	}
	
	// time the search step has run 
	private float searchTime;
	
	public void  searchMode (int i){
	
		// get the speed and the search time 
		float speed	= float.Parse(dataPairs[i][1], CultureInfo.InvariantCulture);
		float delay	= float.Parse(dataPairs[i][2], CultureInfo.InvariantCulture);
		
		// move the enemy up or down toward the player's height 
		Vector3 pos = transform.position;
		float gap	= GameObject.Find("player").transform.position.y - pos.y;
		float step	= speed * Time.deltaTime;
		if( gap > step ) gap = step;
		else if( gap < -step ) gap = -step;
		pos.y 	+= gap;
		transform.position = pos;
		
		searchTime += Time.deltaTime;
		if( searchTime >= delay ){
		
			// search is complete 
			searchTime		= 0;
			
			// move to next index 
			index			+=  1;
		}
	}
	
}
