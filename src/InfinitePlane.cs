/*
 * Defines a component whose Start and Update are empty, so attaching it adds no behavior.
 */
using System;
using UnityEngine;

[Serializable]
public class InfinitePlane : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{		
	}
}
