using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's levels the way the host does, and reads what they show.</summary>
static class Play
{
	static StringWriter log = new StringWriter();

	/// <summary>Opens a level with saved data, statics, time and the random generator reset, and
	/// runs its first frame.</summary>
	public static void Open(string level = "Menu", int seed = 1)
	{
		Levels.Register();
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Application.quitRequested = false;
		UpdaterScript.score = 0;
		UpdaterScript.coincount = 0;
		GestureDetection.jumping = false;
		GestureDetection.hitting = false;
		UnityEngine.Random.InitState(seed);
		log = new StringWriter();
		Console.SetOut(log);
		Engine.Open(level);
		Program.Wait(1);
	}

	/// <summary>Opens the main level and starts a run from the menu.</summary>
	public static void Run(int seed = 1)
	{
		Open("Menu", seed);
		Program.Click("Tap");
	}

	/// <summary>The object of that name, active or not.</summary>
	public static GameObject Named(string name) { return Engine.Objects.First(g => g.name == name); }

	public static GameObject Runner { get { return Named("Player"); } }

	public static Vector3 At { get { return Runner.transform.position; } }

	public static T Part<T>(string name) where T : Component { return Named(name).GetComponent<T>(); }

	public static UpdaterScript Spawner { get { return Part<UpdaterScript>("Player"); } }

	/// <summary>Runs frames until the condition holds; false if it never does within the limit.</summary>
	public static bool Until(Func<bool> condition, int frames = 300)
	{
		for (int i = 0; i < frames; i++) {
			if (condition()) return true;
			Program.Wait(1);
		}
		return condition();
	}

	/// <summary>A copy of a spawner template, made and woken as the spawner does, ahead of the runner
	/// by the given distance and to its side by x.</summary>
	public static GameObject Spawn(Transform template, float ahead, float x = 0)
	{
		var copy = (Transform)UnityEngine.Object.Instantiate(template, new Vector3(x, 0, At.z + ahead), Quaternion.identity);
		copy.gameObject.active = true;
		return copy.gameObject;
	}

	/// <summary>Moves a level object ahead of the runner.</summary>
	public static GameObject Place(string name, float ahead, float x = 0)
	{
		GameObject g = Named(name);
		g.transform.position = new Vector3(x, 0, At.z + ahead);
		return g;
	}

	/// <summary>How often a line was printed since the level opened.</summary>
	public static int Printed(string line) { return Regex.Matches(log.ToString(), "^" + Regex.Escape(line) + "\r?$", RegexOptions.Multiline).Count; }

	public static void Touch(float x, float y, TouchPhase phase)
	{
		Input.SetTouches(new UnityEngine.Touch(new Vector2(x, y), phase));
		Program.Wait(1);
	}

	public static bool Playing(string clip, string name) { return Part<Animation>(name).IsPlaying(clip); }
}
