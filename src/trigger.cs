/*
 * Logs every trigger entry, with an extra message when the entering object is named "Cube".
 */
using UnityEngine;

[System.Serializable]
public class trigger : MonoBehaviour {
	
	
	public virtual void  OnTriggerEnter ( Collider myTrigger  ){
		Debug.Log("Hit Trigger");
		if (myTrigger.gameObject.name == "Cube")  Debug.Log("Box went through!");
	}
}
