/*
 * Sets a static tap flag when clicked; Start clears it.
 */
using System;
using UnityEngine;

[Serializable]
public class TapButton : MonoBehaviour
{

	[NonSerialized]
	public static bool IsTap = false;

	public virtual void Start()
	{
		IsTap = false;
	}

	public virtual void OnClick()
	{
		IsTap = true;
	}

	public virtual new void Main()
	{
	}
}
