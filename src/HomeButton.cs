/*
 * When clicked, sets the static PONMenu.backhomeswitch flag to true.
 */
using System;
using UnityEngine;

[Serializable]
public class HomeButton : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void OnClick()
	{
		PONMenu.backhomeswitch = true;
	}
}
