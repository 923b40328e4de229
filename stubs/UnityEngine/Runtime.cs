// Stand-in for the Unity engine's runtime services: Time, Screen, Input, PlayerPrefs, Application,
// Debug, GUI and the coroutine wait types, with only the members that the game's scripts and the
// host call. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1;

		internal static void BeginFrame()
		{
			frameCount++;
			deltaTime = Engine.FrameTime * timeScale;
			time += deltaTime;
		}

		internal static void Reset()
		{
			deltaTime = time = 0;
			frameCount = 0;
			timeScale = 1;
		}
	}

	public struct Resolution
	{
		public int width;
		public int height;
	}

	public static class Screen
	{
		public static int width { get; set; } = 480;
		public static int height { get; set; } = 800;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
	}

	public enum TouchPhase { Began, Moved, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		static Touch? touch;
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		public static bool multiTouchEnabled { get; set; } = true;
		public static int touchCount { get { return touch.HasValue ? 1 : 0; } }
		/// <summary>
		/// The index is ignored and the single stored touch is returned. Unity instead picks the
		/// touch by its index.
		/// </summary>
		public static Touch GetTouch(int index) { return touch.Value; }

		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static bool GetKeyDown(string name) { return pressed.Any(k => k.ToString().Equals(name, StringComparison.OrdinalIgnoreCase)); }
		/// <summary>
		/// This gives the same answer as GetKeyDown, because a pressed key goes down and up in one
		/// frame. In Unity the two fall in different frames.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) { return pressed.Contains(key); }

		/// <summary>Host: the finger seen in the coming frames, or null for none.</summary>
		public static void SetTouch(Touch? value) { touch = value; }

		/// <summary>Host: the key goes down and up in the coming frame.</summary>
		public static void PressKey(KeyCode key) { pressed.Add(key); }

		internal static void EndFrame() { pressed.Clear(); }
	}

	/// <summary>Settings kept in a plain text file, one "kind key value" line each, tab-separated.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, (char kind, string value)> values;
		static string path;

		/// <summary>Host: the file that holds the settings.</summary>
		public static string FilePath
		{
			get { return path; }
			set { path = value; values = null; }
		}

		static Dictionary<string, (char kind, string value)> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, (char, string)>();
				if (path != null && File.Exists(path))
					foreach (string line in File.ReadAllLines(path))
					{
						string[] parts = line.Split('\t');
						if (parts.Length == 3 && parts[0].Length == 1)
							values[parts[1]] = (parts[0][0], parts[2]);
					}
			}
			return values;
		}

		static string Get(string key, char kind)
		{
			return Values().TryGetValue(key, out var entry) && entry.kind == kind ? entry.value : null;
		}

		static void Set(string key, char kind, string value)
		{
			Values()[key] = (kind, value);
			if (path == null)
				return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			// Each change rewrites the whole file at once. Unity writes its preferences to disk on
			// Save or on quit.
			File.WriteAllLines(path, values.Select(e => e.Value.kind + "\t" + e.Key + "\t" + e.Value.value));
		}

		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, 's') ?? defaultValue; }
		/// <summary>
		/// Tabs and newlines become spaces so the line format stays intact. Unity stores the string
		/// unchanged.
		/// </summary>
		public static void SetString(string key, string value) { Set(key, 's', value.Replace('\t', ' ').Replace('\n', ' ')); }

		public static int GetInt(string key, int defaultValue)
		{
			string v = Get(key, 'i');
			return v == null ? defaultValue : int.Parse(v, CultureInfo.InvariantCulture);
		}
		public static void SetInt(string key, int value) { Set(key, 'i', value.ToString(CultureInfo.InvariantCulture)); }

		public static float GetFloat(string key, float defaultValue)
		{
			string v = Get(key, 'f');
			return v == null ? defaultValue : float.Parse(v, CultureInfo.InvariantCulture);
		}
		public static void SetFloat(string key, float value) { Set(key, 'f', value.ToString("R", CultureInfo.InvariantCulture)); }
	}

	public enum RuntimePlatform { Android, IPhonePlayer }

	public static class Application
	{
		/// <summary>
		/// This is always Android, whatever the host runs on, unlike Unity.
		/// </summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }

		public static void LoadLevel(string name) { Engine.RequestLoad(name); }

		public static AsyncOperation LoadLevelAsync(string name)
		{
			var op = new AsyncOperation { scene = name };
			AsyncOperation.loading.Add(op);
			return op;
		}

		public static void Quit()
		{
			// Nothing closes here: the host learns of the quit through this printed line and the
			// flag, while Unity ends the player.
			Engine.Out.WriteLine("quit");
			Engine.QuitRequested = true;
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame
	{
	}

	/// <summary>A scene load in the background: progress rises to 0.9 and waits there while
	/// allowSceneActivation is false; then the scene loads at the end of the frame.</summary>
	public class AsyncOperation
	{
		internal static readonly List<AsyncOperation> loading = new List<AsyncOperation>();
		internal string scene;

		public float progress { get; private set; }
		public bool isDone { get; private set; }
		public bool allowSceneActivation { get; set; } = true;

		internal static void Progress()
		{
			foreach (AsyncOperation op in loading.ToList())
			{
				if (op.progress < 0.9f)
					op.progress = Math.Min(0.9f, op.progress + 0.05f);
				else if (op.allowSceneActivation)
				{
					loading.Remove(op);
					op.progress = 1;
					op.isDone = true;
					Engine.LoadScene(op.scene);
				}
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Out.WriteLine(message); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	/// <summary>Nothing is drawn here.</summary>
	public static class GUI
	{
		public static void Label(Rect position, string text)
		{
		}
	}
}
