/*
 * Resolves an enemy's trigger contact with the object named "Bip01 Pelvis" while PONMenu.playing
 * is true. If GestureDetection.hitting is false, the enemy attacks and the run ends through the
 * shared PONMenu and GestureDetection flags. If it is true, the enemy is marked killed, plays
 * "death" and is pushed 8 units along z by MoveObject. The killed flag then blocks both branches
 * for this instance.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class Assassincollider : MonoBehaviour
{
	public AudioClip manSound;
	public AudioClip kickSound;
	public AudioClip assassin_cry;
	public AudioClip assassin_attack;
	public AudioClip dagger;
	public GameObject iRadar;
	public bool killed;

	// Use this for initialization
	public virtual void Start()
	{
		killed = false;
	}

	/// <summary>
	/// Advances i by Time.deltaTime / time each frame. For example, time 0.1 at 60 fps takes about
	/// 6 frames. The last step may push i past 1, but Vector3.Lerp clamps t, so the object ends at
	/// endPos.
	/// </summary>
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
		if (other.gameObject.name == "Bip01 Pelvis" && PONMenu.playing) {
			if (!GestureDetection.hitting && !killed) {
				((AudioSource)GetComponent(typeof(AudioSource))).volume = 1.0f;
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(assassin_attack);
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(dagger);
				((Animation)gameObject.GetComponent(typeof(Animation))).Play("attack");
				((Animation)gameObject.GetComponent(typeof(Animation))).PlayQueued("idle");
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(manSound);
				GestureDetection.jumping = false;
				PONMenu.playing = false;
				PONMenu.first = false;
				// The iRadar reference may be left unassigned on this enemy, so its death
				// crossfade is guarded.
				if (iRadar != null) {
					((Animation)iRadar.GetComponent(typeof(Animation))).CrossFade("death", 1.0f);
				}
			} else if (GestureDetection.hitting && !killed) {
				killed = true;
				((AudioSource)GetComponent(typeof(AudioSource))).volume = 1.0f;
				((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(assassin_cry);
				((Animation)gameObject.GetComponent(typeof(Animation))).Play("death");
				// The end point is computed once from the current position, so the push is 8 units
				// from where contact happened.
				StartCoroutine(MoveObject(transform, transform.position, new Vector3(transform.position.x, transform.position.y, transform.position.z + 8.0f), 0.1f));
			}
		}
	}
}
