// Stand-in for the Unity engine's AudioSource and Animation: blank placeholders with no sound or
// motion. A source plays a silent clip of the length its scene gives it (looping if asked) and
// prints each Play, Pause and Stop; an animation plays its one blank clip for its length.
// Not Unity's code.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		internal static readonly List<AudioSource> playing = new List<AudioSource>();
		/// <summary>Host: the blank clip's length in seconds.</summary>
		public float length = 1;
		public bool loop;
		float left;

		public bool isPlaying { get { return playing.Contains(this); } }

		public void Play()
		{
			left = length;
			if (!isPlaying)
				playing.Add(this);
			Engine.Out.WriteLine("sound: " + name + " plays");
		}

		public void Pause() { Halt("paused"); }
		public void Stop() { Halt("stopped"); }

		void Halt(string what)
		{
			if (playing.Remove(this))
				Engine.Out.WriteLine("sound: " + name + " " + what);
		}

		internal static void Tick(float dt)
		{
			foreach (AudioSource source in playing.ToList())
			{
				source.left -= dt;
				if (source.destroyed || source.left <= 0 && !source.loop)
					playing.Remove(source);
				else if (source.left <= 0)
					source.left += source.length;
			}
		}
	}

	public class Animation : Behaviour
	{
		static readonly List<Animation> running = new List<Animation>();
		/// <summary>Host: the name and length in seconds of the one blank clip.</summary>
		public string clip = "";
		public float length;
		float left;

		public void Play()
		{
			left = length;
			if (!running.Contains(this))
				running.Add(this);
		}

		public bool IsPlaying(string name) { return name == clip && running.Contains(this); }

		internal static void Tick(float dt)
		{
			foreach (Animation a in running.ToList())
			{
				a.left -= dt;
				if (a.destroyed || a.left <= 0)
					running.Remove(a);
			}
		}

		internal static void Reset() { running.Clear(); }
	}
}
