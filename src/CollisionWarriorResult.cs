/*
 * Resolves a warrior's contact with the object named "Rooster_msh" during play. If
 * GestureDetection.hitting is true, the warrior is marked killed, plays "Die02" and LionContainer
 * is lerped 3 units toward negative x and 15 along z. Otherwise, if the warrior is not yet killed,
 * the run ends: play flags clear, iRadar crossfades to death, this collider is disabled so no
 * further contact registers, carSpeed drops to zero and the warrior idles.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class CollisionWarriorResult : MonoBehaviour
{
	public AudioClip manSound;
	public AudioClip kickSound;
	public AudioClip monstercry;
	public GameObject iRadar;
	public GameObject LionContainer;
	/// <summary>
	/// Each warrior's own flag, cleared in its Start.
	/// </summary>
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
		if (other.gameObject.name == "Rooster_msh" && PONMenu.playing) {
			Debug.Log("Touch ");
			// Unlike the other branch, this one does not test killed, so another hitting contact
			// replays the death.
			if (GestureDetection.hitting) {
				((AudioSource)GetComponent(typeof(AudioSource))).volume = 1.0f;
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(monstercry);
				killed = true;
				Debug.Log("Howling1 ");
				((Animation)gameObject.GetComponent(typeof(Animation))).Play("Die02");
				Debug.Log("Howling2 ");
				// The lerp starts at this warrior's position rather than LionContainer's own.
				StartCoroutine(MoveObject(LionContainer.transform, transform.position, new Vector3(transform.position.x - 3.0f, transform.position.y, transform.position.z + 15.0f), 0.3f));
				Debug.Log("Howled ");
			} else if (!GestureDetection.hitting && !killed) {
				((AudioSource)GetComponent(typeof(AudioSource))).volume = 1.0f;
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(kickSound);
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(manSound);
				GestureDetection.jumping = false;
				PONMenu.playing = false;
				PONMenu.first = false;
				((Animation)iRadar.GetComponent(typeof(Animation))).CrossFade("death", 0.0f);
				((Collider)GetComponent(typeof(Collider))).enabled = false;
				UpdaterScript.carSpeed = 0;
				((Animation)GetComponent(typeof(Animation))).CrossFade("idle", 0.8f);
			}
		}
	}            
}
