// Stand-in for the Unity engine, written for this project: animation clips, sound that prints
// what it plays, and the looks of things (renderers, materials, textures, texts).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animation : Behaviour
	{
		Dictionary<string, float[]> clips = new Dictionary<string, float[]>();
		List<string> queue = new List<string>();
		string current;
		float playedFor;
		float lift;

		/// <summary>Adds a clip for the host. A clip without a length loops; one with a length stops
		/// when it has run that long. A clip with a rise lifts this object that high at its middle
		/// and sets it down again at its end.</summary>
		public void AddClip(string name, float length = 0, float rise = 0) { clips[name] = new[] { length, rise }; }

		public bool isPlaying { get { return current != null; } }

		public bool IsPlaying(string name) { return current == name; }

		/// <summary>Plays the clip from its start, unless it is already playing.</summary>
		public bool Play(string name)
		{
			if (!clips.ContainsKey(name)) return false;
			queue.Clear();
			if (current != name) Begin(name);
			return true;
		}

		public void CrossFade(string name) { Play(name); }

		public void CrossFade(string name, float fadeLength) { Play(name); }

		/// <summary>Plays after the current clip, or now if none plays.</summary>
		public void PlayQueued(string name)
		{
			if (!clips.ContainsKey(name)) return;
			if (current == null) Begin(name);
			else queue.Add(name);
		}

		public void Stop()
		{
			queue.Clear();
			Begin(null);
		}

		void Begin(string name)
		{
			SetLift(0);
			current = name;
			playedFor = 0;
		}

		void SetLift(float height)
		{
			transform.localPosition = transform.localPosition + new Vector3(0, height - lift, 0);
			lift = height;
		}

		internal void Advance(float seconds)
		{
			if (current == null) return;
			playedFor += seconds;
			float[] clip = clips[current];
			if (clip[0] > 0 && playedFor >= clip[0]) {
				Begin(null);
				if (queue.Count > 0) {
					Begin(queue[0]);
					queue.RemoveAt(0);
				}
			} else if (clip[1] > 0) {
				SetLift(clip[1] * (float)Math.Sin(Math.PI * playedFor / clip[0]));
			}
		}

		internal override void AfterClone()
		{
			queue = new List<string>(queue);
			clips = new Dictionary<string, float[]>(clips);
		}
	}

	public class AudioClip : Object
	{
		public AudioClip(string name) { this.name = name; }
	}

	/// <summary>The speaker's stand-in prints what it plays.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;

		/// <summary>The last clip played.</summary>
		public AudioClip played { get; private set; }

		public void Play() { PlayOneShot(clip); }

		public void PlayOneShot(AudioClip sound)
		{
			if (sound == null) return;
			played = sound;
			Console.WriteLine("sound: " + sound.name);
		}
	}

	public class Texture : Object
	{
		public Texture(string name) { this.name = name; }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Texture mainTexture;
		public Vector2 mainTextureScale = new Vector2(1, 1);

		internal Material Copy() { return (Material)MemberwiseClone(); }
	}

	public class Renderer : Component
	{
		Material own = new Material();

		public bool enabled = true;

		/// <summary>This renderer's own material.</summary>
		public Material material { get { return own; } set { own = value; } }

		internal override void AfterClone() { own = own.Copy(); }
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
	}
}
