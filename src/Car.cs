/*
 * Moves this object along its local forward axis at UpdaterScript.carSpeed units per second while
 * PONMenu.playing is true.
 */
using System;
using UnityEngine;

[Serializable]
public class Car : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (PONMenu.playing) {
			transform.Translate(Vector3.forward * Time.deltaTime * UpdaterScript.carSpeed);
		}
	}
}
