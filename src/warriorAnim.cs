/*
 * Picks the starting animation from the shared carSpeed: "Run" at 15 or more, otherwise "Idle", so
 * a speed of 5 gives Idle.
 */
using UnityEngine;

[System.Serializable]
public class warriorAnim : MonoBehaviour {
	
	public virtual void  Start (){
		if(!(UpdaterScript.carSpeed>=15))
			(GetComponent(typeof(Animation)) as Animation).Play("Idle");
		else
			(GetComponent(typeof(Animation)) as Animation).Play("Run");
	}
	
	public virtual void  Update (){
		
	}
}
