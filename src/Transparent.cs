/*
 * Forces the renderer's material to half transparency every frame, overriding any alpha set
 * elsewhere.
 */
using System;
using UnityEngine;

[Serializable]
public class Transparent : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Reading material creates a per-renderer copy rather than changing the shared material.
		Color color = ((Renderer)gameObject.GetComponent(typeof(Renderer))).material.color;
		color.a = 0.5f;
		((Renderer)gameObject.GetComponent(typeof(Renderer))).material.color = color;
	}

	public virtual new void Main()
	{
	}
}
