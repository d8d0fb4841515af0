/*
 * Handles single-touch taps by raycasting from the main camera and acting on the name of the
 * object hit. The pause button toggles Time.timeScale, the home button raises a flag for the menu,
 * and the rate button opens a URL. The play button saves this run's score and coins, adds the
 * coins to the stored total and keeps the higher score. It then resets the player, speeds and
 * counters and restarts play. The static rating and clearing flags are cleared at the start of
 * every Update, so each stays true only until this script's next frame.
 */
using UnityEngine;

[System.Serializable]
public class pause1 : MonoBehaviour {
	private Ray ray;
	public RaycastHit hit;
	
	public TextMesh guiPause;
	public static bool paused;
	public static bool rating;
	
	public GUIText thisscore;
	public GUIText thiscoin;
	public GameObject Eric;
	public GameObject Player;
	
	public static bool clearing;
	
	public virtual void  Awake (){
		
	}
	
	public virtual void  Start (){
		paused=false;
		clearing=false;
		
	}
	
	public virtual void  togglePause (){
		if (paused == true){
			Time.timeScale = 1;
			paused = false;
			guiPause.text = "Pause";
			
		}
		else{
			// A time scale of 0 freezes anything driven by Time.deltaTime, such as the runner's
			// forward movement.
			Time.timeScale = 0;
			paused = true;
			
			guiPause.text = "Resume";
			
		}
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		rating=false;
		clearing=false;
		if (paused == false) guiPause.text = "Pause";
		
		//---------Touch Commands-----------------
		if (Input.touchCount == 1){
			ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			if (Physics.Raycast(ray, out hit)){
				
				// Pause and home act when the touch ends, so one tap fires once, while rate acts
				// when the touch begins.
				if (hit.transform.name == "pause" && Input.GetTouch(0).phase == TouchPhase.Ended) togglePause();
				
				if (hit.transform.name == "homeButton" && Input.GetTouch(0).phase == TouchPhase.Ended) {
					PONMenu.backhomeswitch = true;
					Debug.Log("Home pressed!");
				}
				
				if (hit.transform.name == "rate" && Input.GetTouch(0).phase == TouchPhase.Began){
					rating=true;
					Application.OpenURL("market://details?id=com.example.runnergame");
					
				}
				if (hit.transform.name == "playButton" && Input.GetTouch(0).phase == TouchPhase.Ended){
					
					PlayerPrefs.SetInt("This_Score", UpdaterScript.score);
					PlayerPrefs.SetInt("This_Coin_Score", UpdaterScript.coincount);
					PlayerPrefs.SetInt("Total_Coin" , PlayerPrefs.GetInt("Total_Coin",0) + UpdaterScript.coincount );
					if(UpdaterScript.score>PlayerPrefs.GetInt("High_Score",0)) PlayerPrefs.SetInt("High_Score", UpdaterScript.score);
					
					
					// Returns the player to x and z of 0 at this object's height.
					Player.transform.position = new Vector3(0, this.transform.position.y, 0);
					myFirstPersonController.forwardSpeed=myFirstPersonController.forwardSpeedBackup;
					UpdaterScript.carSpeed=5;
					UpdaterScript.score = 0;
					UpdaterScript.coincount = 0;
					thisscore.text=0+"";
					thiscoin.text=0+"";
					PONMenu.first =true;
					
					
					PONMenu.playing=true;
					PONMenu.home=false;
					
					PONMenu.clearing=true;
					clearing=true;
					
					
					if(Eric==null){
						Debug.Log("Uh Oh, there is no Radar GO");
					}
					else{
						
						(Eric.transform.GetComponent(typeof(Animation)) as Animation).CrossFade("run", 0);
					}
					
					// Moves the player one frame's step forward at once.
					if(PONMenu.first==true && PONMenu.playing==true) Player.transform.Translate(Vector3.forward * Time.deltaTime * myFirstPersonController.forwardSpeed );
				}
				
			}
			
		}
	}
}
