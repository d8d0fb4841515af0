// Stand-in for the Unity engine, written for this project: the frame loop, the script messages,
// coroutines, delayed destruction and level loading. The host (example/) registers and opens
// levels and runs frames through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> levels = new Dictionary<string, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
		static string requestedLevel;
		static int frame;

		/// <summary>The level now open.</summary>
		public static string Level { get; private set; }

		/// <summary>Every object of the level, in the order they were made.</summary>
		public static IEnumerable<GameObject> Objects { get { return objects.Where(g => !g.destroyed).ToList(); } }

		internal static void Add(GameObject g) { objects.Add(g); }

		/// <summary>Registers the code that builds a level under its name.</summary>
		public static void Register(string level, Action build) { levels[level] = build; }

		internal static bool IsRegistered(string level) { return level != null && levels.ContainsKey(level); }

		internal static void RequestLevel(string level) { requestedLevel = level; }

		/// <summary>Destroys every object of the current level and builds and wakes the named one.
		/// Statics stay.</summary>
		public static void Open(string level)
		{
			foreach (GameObject g in objects) MarkDestroyed(g);
			objects.Clear();
			coroutines.Clear();
			doomed.Clear();
			Physics.Forget();
			requestedLevel = null;
			Level = level;
			Console.WriteLine("level: " + level);
			levels[level]();
			Wake();
		}

		/// <summary>Runs one frame that lasts the given seconds of real time.</summary>
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Wake();
			foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled && b.started).ToList())
				if (Live(b)) Send(b, "Update");
			foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled && b.started).ToList())
				if (Live(b)) Send(b, "LateUpdate");
			AdvanceCoroutines();
			foreach (Animation a in Live<Animation>()) a.Advance(Time.deltaTime);
			Physics.FireTriggers();
			DestroyDue();
			Input.Clear();
			if (requestedLevel != null) Open(requestedLevel);
		}

		/// <summary>New active behaviours get Awake, then the enabled ones Start, once each.</summary>
		static void Wake()
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken).ToList()) {
				b.awoken = true;
				Send(b, "Awake");
			}
			foreach (MonoBehaviour b in Behaviours().Where(b => b.enabled && !b.started).ToList()) {
				b.started = true;
				Send(b, "Start");
			}
		}

		static bool Live(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy; }

		/// <summary>Components of a kind on active objects, in the order their objects were made.</summary>
		internal static List<T> Live<T>() where T : Component
		{
			var found = new List<T>();
			foreach (GameObject g in objects.ToList())
				if (g.activeInHierarchy)
					foreach (Component c in g.components.ToList())
						if (c is T && !c.destroyed) found.Add((T)c);
			return found;
		}

		static List<MonoBehaviour> Behaviours() { return Live<MonoBehaviour>(); }

		/// <summary>Calls the named message, public or private, as the engine does; a script's
		/// exception is printed and the frame goes on.</summary>
		internal static void Send(MonoBehaviour target, string message, params object[] args)
		{
			Type type = target.GetType();
			string key = type.FullName + "." + message;
			MethodInfo method;
			if (!messages.TryGetValue(key, out method)) {
				for (Type t = type; t != null && method == null; t = t.BaseType)
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == message && m.GetParameters().Length == args.Length);
				messages[key] = method;
			}
			if (method == null) return;
			try {
				method.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine("error: " + type.Name + "." + message + ": " + e.InnerException);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			var c = new Coroutine { owner = owner, routine = routine, startFrame = frame };
			if (Step(c)) coroutines.Add(c);
			return c;
		}

		static bool Step(Coroutine c)
		{
			if (!c.routine.MoveNext()) return false;
			var wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
			return true;
		}

		static void AdvanceCoroutines()
		{
			foreach (Coroutine c in coroutines.ToList()) {
				if (c.owner.destroyed || !c.owner.gameObject.activeInHierarchy) {
					coroutines.Remove(c);
					continue;
				}
				if (c.startFrame == frame || Time.time < c.resumeAt) continue;
				if (!Step(c)) coroutines.Remove(c);
			}
		}

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			if (obj != null) doomed.Add(new KeyValuePair<Object, float>(obj, delay <= 0 ? float.MinValue : Time.time + delay));
		}

		static void DestroyDue()
		{
			foreach (var entry in doomed.ToList()) {
				if (entry.Value > Time.time) continue;
				doomed.Remove(entry);
				var g = entry.Key as GameObject;
				var c = entry.Key as Component;
				if (g != null) {
					if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
					MarkDestroyed(g);
				} else if (c != null && !(c is Transform)) {
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			objects.RemoveAll(g => g.destroyed);
		}

		static void MarkDestroyed(GameObject g)
		{
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			foreach (Transform child in g.transform.children) MarkDestroyed(child.gameObject);
		}
	}

	public static class Time
	{
		/// <summary>Seconds of this frame, times timeScale.</summary>
		public static float deltaTime { get; internal set; }

		/// <summary>Scaled seconds since the program started.</summary>
		public static float time { get; internal set; }

		public static float timeScale { get; set; } = 1;
	}

	public enum RuntimePlatform { Android }

	public static class Application
	{
		/// <summary>The phone this game is made for.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		/// <summary>Set once the game asks to end; the host stops.</summary>
		public static bool quitRequested { get; set; }

		/// <summary>The last address opened.</summary>
		public static string openedURL { get; private set; }

		/// <summary>Loads the level at the end of this frame.</summary>
		public static void LoadLevel(string name) { Engine.RequestLevel(name); }

		/// <summary>1 for a level the host registered, else 0.</summary>
		public static float GetStreamProgressForLevel(string levelName) { return Engine.IsRegistered(levelName) ? 1 : 0; }

		public static void OpenURL(string url)
		{
			openedURL = url;
			Console.WriteLine("open: " + url);
		}

		public static void Quit() { quitRequested = true; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
