/*
 * Crossfades this object's Animation to "Walk" over 0.2 seconds on every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class GameOverAnimation : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		((Animation)gameObject.GetComponent(typeof(Animation))).CrossFade("Walk", 0.2f);
	}
}
