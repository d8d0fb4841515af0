using System;
using UnityEngine;

/// <summary>
/// The menu controller: its statics tell every other script whether a run is going, whether it
/// has just started, and whether the player is at home.
/// </summary>
[Serializable]
public class PONMenu : MonoBehaviour
{
	[NonSerialized]
	public static bool playing;
	[NonSerialized]
	public static bool first;
	[NonSerialized]
	public static bool home;
	/// <summary>
	/// One-frame signals: set by a button, seen by every Update of that frame, ended in LateUpdate.
	/// </summary>
	[NonSerialized]
	public static bool clearing;
	[NonSerialized]
	public static bool backhomeswitch;

	public ReplayButton replay;
	public Transform menu;
	public Transform GamePlaying;
	public Transform GameOver;

	public virtual void Start()
	{
		home = true;
		playing = false;
		first = false;
	}

	public virtual void Update()
	{
		// A tap on the menu starts a fresh run the way the replay button does.
		if (home && TapButton.IsTap)
		{
			TapButton.IsTap = false;
			replay.OnClick();
		}
		if (backhomeswitch)
		{
			playing = false;
			first = false;
			home = true;
		}
		menu.gameObject.SetActive(home);
		GamePlaying.gameObject.SetActive(playing);
		GameOver.gameObject.SetActive(!playing && !home);
	}

	public virtual void LateUpdate()
	{
		clearing = false;
		backhomeswitch = false;
		ReplayButton.Replay = false;
		ReplayButton.Clearing = false;
	}
}
