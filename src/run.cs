/*
 * Plays the "run" animation on this object's Animation component once at start.
 */
using UnityEngine;

[System.Serializable]
public class run : MonoBehaviour {
	
	public virtual void  Start (){
		(this.gameObject.GetComponent(typeof(Animation)) as Animation).Play("run");
	}
	
	public virtual void  Update (){
		
	}
}
