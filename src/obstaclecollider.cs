/*
 * Ends the run when the object named "Spin" touches this obstacle during play. It plays the hit
 * and cry sounds, clears the jump and play flags, and cross-fades iRadar to "death" when one is
 * assigned.
 */
using UnityEngine;

[System.Serializable]
public class obstaclecollider : MonoBehaviour {
	public AudioClip crySound;
	public AudioClip hitSound;
	public GameObject iRadar;
	
	// Use this for initialization
	public virtual void  Start (){
	}
	
	public virtual void  OnTriggerEnter ( Collider other  ){
		if ((other.gameObject.name == "Spin")  && (PONMenu.playing==true) ) {
			
			(GetComponent(typeof(AudioSource)) as AudioSource).volume = 1;
			(GetComponent(typeof(AudioSource)) as AudioSource).PlayOneShot( hitSound );
			(GetComponent(typeof(AudioSource)) as AudioSource).PlayOneShot( crySound );
			GestureDetection.jumping=false;
			// Clearing playing makes this handler and the terrain spawner ignore further contacts,
			// and it stops the runner's forward movement.
			PONMenu.playing=false;
			PONMenu.first=false;
			
			if(iRadar != null){
				(iRadar.GetComponent(typeof(Animation)) as Animation).CrossFade("death", 0.2f);
				(GetComponent(typeof(Collider)) as Collider).enabled=false;
			}
			
		}
	}
}
