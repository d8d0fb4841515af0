/*
 * Moves this object in a straight line from startMarker to endMarker at speed units per second,
 * timed from Start.
 */
using UnityEngine;

[System.Serializable]
public class transformation : MonoBehaviour {
	public Transform startMarker;
	public Transform endMarker;
	public float speed ;
	
	private float startTime;
	private float journeyLength;
	public Transform target;
	public float smooth;
	
	
	public  transformation (){
		speed=1.0f;
		smooth=5.0f;
	}
	
	// Use this for initialization
	public virtual void  Start (){
		startTime = Time.time;
		
		
		journeyLength = Vector3.Distance(startMarker.position, endMarker.position);
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		var distCovered = (Time.time - startTime) * speed;
		// With speed 1 and a 10-unit path, 5 seconds gives 0.5; Vector3.Lerp clamps past 1, so the
		// object stops at endMarker.
		var fracJourney = distCovered / journeyLength;
		
		transform.position = Vector3.Lerp(startMarker.position, endMarker.position, fracJourney);
		
	}
}
