using UnityEngine;

[System.Serializable]
public class pausecollider : MonoBehaviour {
	
	// Use this for initialization
	public virtual void  Start (){
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}
	
	/// <summary>
	/// Only logs the two object names.
	/// </summary>
	public virtual void  OnTriggerEnter ( Collider other  ){
		Debug.Log((("Pause " + gameObject.name) + " with ") + other.gameObject.name);
		
	}
}
