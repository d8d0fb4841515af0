/*
 * Toggles a shared static pause flag from a button click, freezing or restoring game time and
 * swapping the visibility of the pause button and pause screen. The home method also unpauses and
 * sets flags on PONMenu.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class PauseButton : MonoBehaviour
{

	[NonSerialized]
	public static bool IsPause = false;

	public Button et;

	public GameObject pauseScreen;

	public GameObject pauseButton;

	public AudioSource speaker;

	public GameObject tutorial;

	public virtual void Start()
	{
		// Static fields outlive scene reloads, so this reset keeps a new scene from starting
		// paused.
		IsPause = false;
	}

	public virtual void OnClick()
	{
		Debug.Log("Clicked");
		speaker.Play();
		if (IsPause)
		{
			IsPause = false;
			Time.timeScale = 1;
			pauseButton.SetActive(true);
			pauseScreen.SetActive(false);
			tutorial.SetActive(false);
		}
		else
		{
			// A timeScale of 0 halts physics and scaled time, but Update and UI clicks still run,
			// so the resume branch stays reachable.
			Time.timeScale = 0;
			IsPause = true;
			pauseButton.SetActive(false);
			pauseScreen.SetActive(true);
			tutorial.SetActive(false);
		}
	}

	public virtual void home()
	{
		IsPause = false;
		Time.timeScale = 1;
		PONMenu.playing = false;
		PONMenu.backhomeswitch = true;
		pauseButton.SetActive(true);
		pauseScreen.SetActive(false);
	}

	public virtual new void Main()
	{
	}
}
