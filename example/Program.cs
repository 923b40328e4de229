using System;
using System.IO;
using UnityEngine;

/// <summary>Starts the game: dotnet run --project example [-- WIDTHxHEIGHT], then one command a line.</summary>
public static class Program
{
	public static int Main(string[] args)
	{
		int width = 480, height = 800;
		if (args.Length > 0)
		{
			string[] size = args[0].Split('x');
			if (size.Length != 2 || !int.TryParse(size[0], out width) || !int.TryParse(size[1], out height) || width < 1 || height < 1)
			{
				Console.Error.WriteLine("usage: example [WIDTHxHEIGHT]");
				return 2;
			}
		}
		string prefs = Environment.GetEnvironmentVariable("SHUFFLEBOARD_PREFS")
			?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".shuffleboard", "playerprefs.txt");
		Host.Start(width, height, prefs);
		Console.WriteLine(Host.Commands);
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + line);
			Host.Run(line);
		}
		return 0;
	}
}
