using UnityEngine;

[System.Serializable]
public class myFirstPersonController : MonoBehaviour {
	public static float forwardSpeedBackup=20.0f;
	public static float forwardSpeed = myFirstPersonController.forwardSpeedBackup;
	
	// Use this for initialization
	public virtual void  Start (){
		// The static speed keeps its value across scene loads, so it is set back to the default on
		// each start.
		myFirstPersonController.forwardSpeed = myFirstPersonController.forwardSpeedBackup;
	}
	
	// Moves the runner forward while a run is going.
	public virtual void  Update (){
		if (PONMenu.first && PONMenu.playing) transform.Translate(Vector3.forward * Time.deltaTime * myFirstPersonController.forwardSpeed);
	}
}
