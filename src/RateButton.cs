/*
 * Plays a drop sound, sets a static rate flag and opens a store page through the market URL
 * scheme.
 */
using System;
using UnityEngine;

[Serializable]
public class RateButton : MonoBehaviour
{

	[NonSerialized]
	public static bool IsRate = false;

	public AudioClip drop;

	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		Debug.Log("Clickedddddddd");
		IsRate = true;
		((AudioSource)GetComponent(typeof(AudioSource))).PlayOneShot(drop);
		Application.OpenURL("market://details?id=YOUR_APP_ID");
	}

	public virtual new void Main()
	{
	}
}
