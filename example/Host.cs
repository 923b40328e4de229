using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part: starts the first scene, runs the frame loop and turns the typed
/// commands into taps, swipes, keys and focus changes.
/// </summary>
public static class Host
{
	public const string Commands = "commands: wait SECONDS | click NAME | key escape | type NAME TEXT | slide NAME VALUE | swipe X1 Y1 X2 Y2 SECONDS | focus on|off | show";

	public static void Start(int width, int height, string prefsPath)
	{
		Engine.Reset();
		Screen.width = width;
		Screen.height = height;
		PlayerPrefs.FilePath = prefsPath;
		Scenes.Register();
		Engine.LoadScene(Scenes.First);
	}

	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>How many frames of 0.02 s that much time takes; at least one.</summary>
	static int Frames(float seconds) { return Math.Max(1, (int)Math.Round(seconds / Engine.FrameTime)); }

	/// <summary>Runs frames for that much time at one frame each 0.02 s.</summary>
	public static void Wait(float seconds)
	{
		int frames = Frames(seconds);
		for (int i = 0; i < frames && !Engine.QuitRequested; i++)
			Engine.Frame();
	}

	static T Active<T>(string name) where T : class
	{
		GameObject go = GameObject.Find(name);
		T found = go == null ? null : go as T ?? go.GetComponent<T>();
		if (found == null)
			Engine.Out.WriteLine("no active " + typeof(T).Name + " named " + name);
		return found;
	}

	/// <summary>Carries out one command line; false when it is not a command or names no active object.</summary>
	public static bool Run(string line)
	{
		string[] w = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return true;
		try
		{
			switch (w[0])
			{
				case "wait" when w.Length == 2:
					Wait(Number(w[1]));
					return true;
				case "click" when w.Length == 2:
					GameObject target = Active<GameObject>(w[1]);
					if (target == null)
						return false;
					Engine.SendMessage(target, "OnClick");
					break;
				case "key" when w.Length == 2 && w[1] == "escape":
					Input.PressKey(KeyCode.Escape);
					break;
				case "type" when w.Length >= 2:
					UIInput input = Active<UIInput>(w[1]);
					if (input == null)
						return false;
					string rest = line.TrimStart().Substring(w[0].Length).TrimStart().Substring(w[1].Length);
					input.text = rest.Length > 0 ? rest.Substring(1) : "";
					break;
				case "slide" when w.Length == 3:
					UIScrollBar bar = Active<UIScrollBar>(w[1]);
					if (bar == null)
						return false;
					bar.scrollValue = Number(w[2]);
					break;
				case "swipe" when w.Length == 6:
					Swipe(new Vector2(Number(w[1]), Number(w[2])), new Vector2(Number(w[3]), Number(w[4])), Number(w[5]));
					break;
				case "focus" when w.Length == 2 && (w[1] == "on" || w[1] == "off"):
					Engine.Broadcast("OnApplicationFocus", w[1] == "on");
					break;
				case "show" when w.Length == 1:
					Show();
					return true;
				default:
					Engine.Out.WriteLine(Commands);
					return false;
			}
		}
		catch (FormatException)
		{
			Engine.Out.WriteLine(Commands);
			return false;
		}
		Engine.Frame();
		return true;
	}

	/// <summary>One finger from a to b over that many seconds: Began, Moved each frame, Ended.</summary>
	static void Swipe(Vector2 a, Vector2 b, float seconds)
	{
		int frames = Frames(seconds);
		for (int i = 0; i <= frames && !Engine.QuitRequested; i++)
		{
			float t = (float)i / frames;
			Input.SetTouch(new Touch
			{
				position = new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t),
				phase = i == 0 ? TouchPhase.Began : i == frames ? TouchPhase.Ended : TouchPhase.Moved,
			});
			Engine.Frame();
		}
		Input.SetTouch(null);
	}

	static bool UnderRoot(Transform t) { return t != null && (t.parent == null ? t.name == "UI Root" : UnderRoot(t.parent)); }

	/// <summary>Prints the screen: the active buttons, each active label's text and place, the
	/// other active interface objects, and each puck's name and x, z.</summary>
	public static void Show()
	{
		var ui = Engine.ActiveObjects().Where(o => UnderRoot(o.transform.parent)).ToList();
		Engine.Out.WriteLine("buttons: " + string.Join(" ", ui.Where(o => Engine.Handles(o, "OnClick")).Select(o => o.name)));
		foreach (GameObject o in ui)
		{
			if (o.GetComponent<UILabel>() is UILabel label)
				Engine.Out.WriteLine(string.Format(CultureInfo.InvariantCulture, "label {0} \"{1}\" at {2:0}, {3:0}", o.name, label.text, o.transform.localPosition.x, o.transform.localPosition.y));
			if (o.GetComponent<UIInput>() is UIInput input)
				Engine.Out.WriteLine("input " + o.name + " \"" + input.text + "\"");
			if (o.GetComponent<UIScrollBar>() is UIScrollBar bar)
				Engine.Out.WriteLine(string.Format(CultureInfo.InvariantCulture, "slider {0} {1:0.00}", o.name, bar.scrollValue));
		}
		Engine.Out.WriteLine("shown: " + string.Join(" ", ui.Where(o => !Engine.Handles(o, "OnClick") && o.GetComponent<UILabel>() == null
			&& o.GetComponent<UIInput>() == null && o.GetComponent<UIScrollBar>() == null).Select(o => o.name)));
		foreach (GameObject puck in GameObject.FindGameObjectsWithTag("Player"))
			Engine.Out.WriteLine(string.Format(CultureInfo.InvariantCulture, "puck {0} x {1:0.00} z {2:0.00}", puck.name, puck.transform.position.x, puck.transform.position.z));
	}
}
