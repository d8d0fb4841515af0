// Stand-in for the Unity engine, written for this project: touches and keys that the host sets
// for the next frame.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { None, Escape }

	public struct Touch
	{
		public Touch(Vector2 position, TouchPhase phase) : this()
		{
			this.position = position;
			this.phase = phase;
		}

		public Vector2 position { get; set; }

		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		static Touch[] current = new Touch[0];
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		/// <summary>The touches of the next frame.</summary>
		public static void SetTouches(params Touch[] touches) { current = touches; }

		/// <summary>A key that goes down for the next frame.</summary>
		public static void Press(KeyCode key) { pressed.Add(key); }

		internal static void Clear()
		{
			current = new Touch[0];
			pressed.Clear();
		}

		public static int touchCount { get { return current.Length; } }

		public static Touch[] touches { get { return current.ToArray(); } }

		public static Touch GetTouch(int index) { return current[index]; }

		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }

		public static bool GetKey(KeyCode key) { return pressed.Contains(key); }
	}
}
