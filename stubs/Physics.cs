// Stand-in for the Unity engine, written for this project: box colliders centred on their
// objects, trigger and collision messages when boxes newly overlap, raycasts, and the camera that
// turns a screen point into a ray.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		static int made;
		internal int id = ++made;

		public bool enabled = true;
		public bool isTrigger;

		/// <summary>The box's size in world units, centred on its object.</summary>
		public Vector3 size = Vector3.one;

		internal override void AfterClone() { id = ++made; }

		internal bool Overlaps(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x
				&& Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
				&& Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
		}

		/// <summary>Distance along the ray to the box, or -1 when the ray misses it.</summary>
		internal float Hit(Ray ray)
		{
			Vector3 c = transform.position;
			float near = 0, far = float.MaxValue;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { c.x - size.x / 2, c.y - size.y / 2, c.z - size.z / 2 }, hi = { c.x + size.x / 2, c.y + size.y / 2, c.z + size.z / 2 };
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (o[i] < lo[i] || o[i] > hi[i]) return -1;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far ? near : -1;
		}
	}

	public class Collision
	{
		public Collision(Collider other) { collider = other; }

		public Collider collider { get; private set; }

		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }

		public Transform transform { get { return collider == null ? null : collider.transform; } }

		public float distance { get; internal set; }
	}

	public static class Physics
	{
		static HashSet<long> touching = new HashSet<long>();

		internal static void Forget() { touching.Clear(); }

		static List<Collider> Live() { return Engine.Live<Collider>().Where(c => c.enabled).ToList(); }

		/// <summary>Sends OnTriggerEnter (or OnCollisionEnter where neither box is a trigger) to the
		/// scripts of both objects for every pair of boxes that overlap now and did not before. Boxes
		/// of one object tree are one body and do not meet.</summary>
		internal static void FireTriggers()
		{
			List<Collider> live = Live();
			var now = new HashSet<long>();
			var entered = new List<Collider[]>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++) {
					Collider a = live[i], b = live[j];
					if (Root(a) == Root(b) || !a.Overlaps(b)) continue;
					long key = a.id < b.id ? ((long)a.id << 32) | (uint)b.id : ((long)b.id << 32) | (uint)a.id;
					now.Add(key);
					if (!touching.Contains(key)) entered.Add(new[] { a, b });
				}
			touching = now;
			foreach (Collider[] pair in entered) {
				bool trigger = pair[0].isTrigger || pair[1].isTrigger;
				Tell(pair[0], pair[1], trigger);
				Tell(pair[1], pair[0], trigger);
			}
		}

		static Transform Root(Collider c)
		{
			Transform t = c.transform;
			while (t.parent != null) t = t.parent;
			return t;
		}

		static void Tell(Collider self, Collider other, bool trigger)
		{
			foreach (Component c in self.gameObject.components.ToList())
				if (c is MonoBehaviour && !c.destroyed) {
					if (trigger) Engine.Send((MonoBehaviour)c, "OnTriggerEnter", other);
					else Engine.Send((MonoBehaviour)c, "OnCollisionEnter", new Collision(other));
				}
		}

		/// <summary>Finds the nearest enabled box on an active object that the ray passes through.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit();
			foreach (Collider c in Live()) {
				float distance = c.Hit(ray);
				if (distance >= 0 && (hit.collider == null || distance < hit.distance)) {
					hit.collider = c;
					hit.distance = distance;
				}
			}
			return hit.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		/// <summary>The first active camera.</summary>
		public static Camera main { get { return Engine.Live<Camera>().FirstOrDefault(c => c.enabled); } }

		/// <summary>One screen pixel is one world unit: the ray starts at (x, y, camera z) and runs along +z.</summary>
		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), Vector3.forward);
		}
	}
}
