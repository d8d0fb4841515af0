using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class planeplayercollision : MonoBehaviour {
	public GameObject iRadar;
	
	public virtual void  Start (){
	}
	
	public virtual void  goRun (){
		(GetComponent(typeof(Animation)) as Animation).Play("run");
	}
	
	/// <summary>
	/// Yields once per frame until delay seconds of scaled time pass; while timeScale is 0 it never
	/// finishes.
	/// </summary>
	public virtual IEnumerator  MyWaitFunction ( float delay  ){
		//the time at which the delay is over
		var timer = Time.time + delay;
		
		//wait frame by frame until that time is reached
		while (Time.time < timer)
			
			yield return null;
	}
	
	/// <summary>
	/// Score and speed are static, so they are reset before the GameOver scene loads. "High_Score"
	/// keeps the larger score, and reads 0 when unset.
	/// </summary>
	public virtual void  gameOver (){
		
		//save score
		PlayerPrefs.SetInt("This_Score", UpdaterScript.score);
		if(UpdaterScript.score>PlayerPrefs.GetInt("High_Score")) PlayerPrefs.SetInt("High_Score", UpdaterScript.score);
		UpdaterScript.score=0;
		
		myFirstPersonController.forwardSpeed=myFirstPersonController.forwardSpeedBackup;
		
		Application.LoadLevel("GameOver");
		
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		
		// Only "Spin" during play counts: it ends any jump or hit and sets iRadar running.
		if ((other.gameObject.name == "Spin")  && (PONMenu.playing==true) ) {
			
			if (GestureDetection.jumping==true) GestureDetection.jumping=false;
			if (GestureDetection.hitting==true) GestureDetection.hitting=false;
			
			if(iRadar==null){
				Debug.Log("Uh Oh, there is no Radar GO");
			}
			else{
				
				(iRadar.transform.GetComponent(typeof(Animation)) as Animation).CrossFade("run", 0);
			}
		}
		
	}
	
	/// <summary>
	/// Any physical collision ends a jump or hit.
	/// </summary>
	public virtual void  OnCollisionEnter ( Collision theCollision  ){
		GestureDetection.jumping=false;
		GestureDetection.hitting=false;
		
	}
}
