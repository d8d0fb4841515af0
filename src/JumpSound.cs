/*
 * Plays angrySound at volume 0.2 once on each false-to-true change of GestureDetection.jumping. It
 * detects the change by comparing the flag each frame with the value stored in previousJump.
 */
using System;
using UnityEngine;

[Serializable]
public class JumpSound : MonoBehaviour
{
	public AudioClip angrySound;
	public bool previousJump;

	public virtual void Start()
	{
		((AudioSource)GetComponent(typeof(AudioSource))).clip = angrySound;
	}

	public virtual void Update()
	{
		if (GestureDetection.jumping) {
			if (!previousJump) {
				((AudioSource)GetComponent(typeof(AudioSource))).volume = 0.2f;
				((AudioSource)GetComponent(typeof(AudioSource))).Play();
			}
		}
		previousJump = GestureDetection.jumping;
	}
}
