using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host: opens a level, then turns typed commands into frames, touches, clicks and keys.
/// </summary>
public static class Program
{
	public const float FrameTime = 1f / 60;

	public static void Main(string[] args)
	{
		Levels.Register();
		Engine.Open(args.Length > 0 ? args[0] : "Menu");
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null) {
			if (line.Trim() == "quit") break;
			Run(line);
		}
	}

	/// <summary>Runs one command: wait N, tap NAME, swipe left|right|up|down, click NAME, key escape, show.</summary>
	public static void Run(string command)
	{
		string[] words = command.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		string rest = words.Length > 1 ? words[1].Trim() : "";
		int frames;
		if (verb == "wait" && int.TryParse(rest, out frames)) Wait(frames);
		else if (verb == "tap") Tap(rest);
		else if (verb == "swipe") Swipe(rest);
		else if (verb == "click") Click(rest);
		else if (verb == "key" && rest == "escape") Key(KeyCode.Escape);
		else if (verb == "show") Show();
		else if (verb != "") Console.WriteLine("commands: wait N, tap NAME, swipe left|right|up|down, click NAME, key escape, show, quit");
	}

	public static void Wait(int frames)
	{
		for (int i = 0; i < frames && !Application.quitRequested; i++) Engine.Frame(FrameTime);
	}

	static void Touches(Vector2 position, params TouchPhase[] phases)
	{
		foreach (TouchPhase phase in phases) {
			Input.SetTouches(new Touch(position, phase));
			Wait(1);
		}
	}

	/// <summary>One finger on the object's screen point: Began for a frame, then Ended for a frame.</summary>
	public static void Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null) Console.WriteLine("nothing to tap: " + name);
		else Touches(target.transform.position, TouchPhase.Began, TouchPhase.Ended);
	}

	/// <summary>A finger down at the screen centre, moved 100 pixels that way, then lifted.</summary>
	public static void Swipe(string direction)
	{
		var centre = new Vector2(Levels.ScreenWidth / 2, Levels.ScreenHeight / 2);
		Vector2 step;
		if (direction == "left") step = new Vector2(-100, 0);
		else if (direction == "right") step = new Vector2(100, 0);
		else if (direction == "up") step = new Vector2(0, 100);
		else if (direction == "down") step = new Vector2(0, -100);
		else {
			Console.WriteLine("swipe left, right, up or down");
			return;
		}
		Touches(centre, TouchPhase.Began);
		Touches(centre + step, TouchPhase.Moved, TouchPhase.Ended);
	}

	/// <summary>Invokes the button on the active object, then runs a frame.</summary>
	public static void Click(string name)
	{
		GameObject target = GameObject.Find(name);
		Button button = target == null ? null : target.GetComponent<Button>();
		if (button == null) {
			Console.WriteLine("nothing to click: " + name);
			return;
		}
		button.onClick.Invoke();
		Wait(1);
	}

	/// <summary>The key down for one frame.</summary>
	public static void Key(KeyCode key)
	{
		Input.Press(key);
		Wait(1);
	}

	public static void Show()
	{
		Console.WriteLine("level: " + Engine.Level);
		foreach (GameObject g in Engine.Objects.Where(o => o.activeInHierarchy)) {
			Text ui = g.GetComponent<Text>();
			GUIText label = g.GetComponent<GUIText>();
			TextMesh mesh = g.GetComponent<TextMesh>();
			string text = ui != null ? ui.text : label != null ? label.text : mesh != null ? mesh.text : null;
			if (text != null) Console.WriteLine(g.name + ": " + text);
		}
		GameObject player = GameObject.Find("Player");
		if (player != null) Console.WriteLine("runner: " + player.transform.position);
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
			"score: {0}  coins: {1}  playing: {2}  home: {3}  first: {4}  timeScale: {5}",
			UpdaterScript.score, UpdaterScript.coincount, PONMenu.playing, PONMenu.home, PONMenu.first, Time.timeScale));
	}
}
