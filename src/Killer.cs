/*
 * In Awake, destroys this object after lifeTime seconds (60 by default), but only if it starts at
 * z greater than 1050. It also logs the object's name and the delay.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Killer : MonoBehaviour
{
	public float lifeTime = 60.0f;

	public Killer()
	{
	}

	public virtual void Awake()
	{
		if (gameObject.transform.position.z > 1050) {
			Destroy(gameObject, lifeTime);
			Debug.Log(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Killing ", gameObject.name), "  "), lifeTime));
		}
	}
}
