using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the host as the program does, with a settings file of its own, and runs typed
/// commands; a script error fails the test.</summary>
public sealed class Game : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.Combine(Path.GetTempPath(), "shuffleboard-test-" + Guid.NewGuid() + ".txt");

	public Game(int width = 480, int height = 800, bool toMenu = true)
	{
		Engine.Out = output;
		Host.Start(width, height, prefs);
		// GlobalDefine takes its scales from the screen once a process, whenever the runtime first
		// initialises it; each game here is a new start at its own size, so they follow that size.
		GlobalDefine.SCREEN_SCALE_WIDTH = (float)width / GlobalDefine.STANDARD_SCREEN_WIDTH;
		GlobalDefine.SCREEN_SCALE_HEIGHT = (float)height / GlobalDefine.STANDARD_SCREEN_HEIGHT;
		GlobalDefine.SCREEN_SCALE_WIDTH_REC = (float)GlobalDefine.STANDARD_SCREEN_WIDTH / width;
		GlobalDefine.SCREEN_SCALE_HEIGHT_REC = (float)GlobalDefine.STANDARD_SCREEN_HEIGHT / height;
		if (toMenu)
			Run("wait 4.2");
	}

	public string Run(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Assert.True(Host.Run(command), command);
		return output.ToString().Substring(from);
	}

	public static GameObject Puck(string name) { return GameObject.FindGameObjectsWithTag("Player").FirstOrDefault(p => p.name == name); }

	/// <summary>The names of the pucks on the table, in the order they were made.</summary>
	public static string Order() { return string.Join(" ", GameObject.FindGameObjectsWithTag("Player").Select(p => p.name)); }

	/// <summary>Plays until the round's board shows, throwing each puck that waits with the swipe that
	/// swipeFor gives (null while no puck waits).</summary>
	public string PlayRound(Func<string> swipeFor, Func<bool> boardShown)
	{
		int from = output.GetStringBuilder().Length;
		for (int i = 0; i < 400 && !boardShown(); i++)
		{
			string swipe = swipeFor();
			Run(swipe == null ? "wait 0.5" : "wait 0.2", swipe ?? "wait 0.02");
		}
		Assert.True(boardShown());
		return output.ToString().Substring(from);
	}

	public void Dispose()
	{
		File.Delete(prefs);
		Assert.Empty(Engine.Errors);
	}
}
