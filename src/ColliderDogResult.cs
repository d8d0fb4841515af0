/*
 * Resolves contact with the object named "Spin" during play by checking whether the Rooster's
 * "attack" animation is playing. If it is, the Dog plays "death" and LionContainer is lerped 2
 * units along x and 15 along z. If it is not, and no kill has happened, the Dog attacks, the
 * Rooster crossfades to death and the shared play flags are cleared. In every matching contact,
 * UpdaterScript.carSpeed is then set to zero.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ColliderDogResult : MonoBehaviour
{
	public AudioClip ticSound;
	public AudioClip kickSound;
	public AudioClip lion_death;
	public GameObject Dog;
	public GameObject Rooster;
	public GameObject LionContainer;
	public bool killed;

	// Use this for initialization
	public virtual void Start()
	{
		killed = false;
	}

	public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0.0f;
		float rate = 1.0f/time;
		while (i < 1.0f) {
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.name == "Spin" && PONMenu.playing) {
			Debug.Log("Touch ");
			// This branch does not test killed. The else branch re-checks the animation and
			// requires killed to be false, so after a kill a non-attacking contact only zeroes
			// carSpeed.
			if (((Animation)Rooster.GetComponent(typeof(Animation))).IsPlaying("attack")) {
				killed = true;
				((AudioSource)GetComponent(typeof(AudioSource))).volume = 1.0f;
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(lion_death);
				((Animation)Dog.GetComponent(typeof(Animation))).Play("death");
				Debug.Log("DEAD Anim");
				// The lerp starts from this object's position, not LionContainer's, so the
				// container snaps there on the first frame.
				StartCoroutine(MoveObject(LionContainer.transform, transform.position, new Vector3(transform.position.x + 2.0f, transform.position.y, transform.position.z + 15.0f), 0.3f));
							
			} else if (!((Animation)Rooster.GetComponent(typeof(Animation))).IsPlaying("attack") && !killed) {
				((AudioSource)GetComponent(typeof(AudioSource))).volume = 1.0f;
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(kickSound);
				((Animation)Dog.GetComponent(typeof(Animation))).Stop();
				((Animation)Dog.GetComponent(typeof(Animation))).CrossFade("attack", 0.3f);
				((Animation)Dog.GetComponent(typeof(Animation))).PlayQueued("barking");
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(ticSound);
				GestureDetection.jumping = false;
				PONMenu.playing = false;
				PONMenu.first = false;
				((Animation)Rooster.GetComponent(typeof(Animation))).CrossFade("death", 0.0f);
			}
			// Runs after either branch, and also when neither branch matched.
			UpdaterScript.carSpeed = 0;
		}
	}
}
