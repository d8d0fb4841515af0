// Stand-in for the Unity engine, written for this project: objects, game objects and components,
// cloning and destruction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		/// <summary>Destroys the object at the end of this frame.</summary>
		public static void Destroy(Object obj) { Engine.ScheduleDestroy(obj, 0); }

		/// <summary>Destroys the object once t seconds of scaled time have passed.</summary>
		public static void Destroy(Object obj, float t) { Engine.ScheduleDestroy(obj, t); }

		/// <summary>Clones the whole tree of a GameObject or of a component's GameObject, names the
		/// root NAME(Clone), places it, and points references into the tree at the copies. Returns the
		/// same kind it was given.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			var copies = new Dictionary<Object, Object>();
			GameObject root = CloneTree(source, null, copies);
			root.name = source.name + "(Clone)";
			root.transform.position = position;
			root.transform.rotation = rotation;
			foreach (Object copy in copies.Values) {
				if (copy is Component && !(copy is Transform))
					Repoint(copy, copies);
			}
			return copies[original];
		}

		static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			var copy = new GameObject(source.name);
			copy.SetActive(source.activeSelf);
			copies[source] = copy;
			copies[source.transform] = copy.transform;
			if (parent != null) copy.transform.SetParent(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components) {
				if (c is Transform) continue;
				Component clone = c.CloneFor(copy);
				copies[c] = clone;
			}
			foreach (Transform child in source.transform.children)
				CloneTree(child.gameObject, copy.transform, copies);
			return copy;
		}

		static void Repoint(Object copy, Dictionary<Object, Object> copies)
		{
			for (Type t = copy.GetType(); t != null && t != typeof(Object); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Object target = f.GetValue(copy) as Object;
					Object replacement;
					if (target != null && copies.TryGetValue(target, out replacement))
						f.SetValue(copy, replacement);
				}
			}
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		readonly Transform ownTransform;

		public GameObject(string name)
		{
			this.name = name;
			activeSelf = true;
			ownTransform = new Transform();
			ownTransform.gameObject = this;
			components.Add(ownTransform);
			Engine.Add(this);
		}

		public Transform transform { get { return ownTransform; } }

		public GameObject gameObject { get { return this; } }

		public bool activeSelf { get; private set; }

		/// <summary>Active only if it and all its parents are active.</summary>
		public bool activeInHierarchy
		{
			get { return activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

		public void SetActive(bool value) { activeSelf = value; }

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		/// <summary>This object and all its active descendants.</summary>
		public Component[] GetComponentsInChildren(Type type)
		{
			var found = new List<Component>();
			Collect(this, type, found);
			return found.ToArray();
		}

		static void Collect(GameObject g, Type type, List<Component> found)
		{
			if (!g.activeInHierarchy) return;
			foreach (Component c in g.components)
				if (type.IsInstanceOfType(c)) found.Add(c);
			foreach (Transform child in g.transform.children)
				Collect(child.gameObject, type, found);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		/// <summary>The first active object of that name, in the order objects were made.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject g in Engine.Objects)
				if (g.name == name && g.activeInHierarchy) return g;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		internal Component CloneFor(GameObject owner)
		{
			var copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			copy.destroyed = false;
			copy.AfterClone();
			owner.components.Add(copy);
			return copy;
		}

		/// <summary>Gives a fresh copy its own state where a field-by-field copy would share it.</summary>
		internal virtual void AfterClone() { }
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal float resumeAt;
		internal int startFrame;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		internal override void AfterClone()
		{
			awoken = false;
			started = false;
		}

		/// <summary>Runs the first step at once; the rest advance frame by frame.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) { return Engine.StartCoroutine(this, routine); }

		public Coroutine StartCoroutine_Auto(IEnumerator routine) { return StartCoroutine(routine); }
	}
}
