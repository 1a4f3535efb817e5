using System;

/// <summary>
/// The example that does the engine's part: loads the scene named on the command line (scene1 when
/// none is), then runs the player's commands from standard input until its end.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Load(args.Length > 0 ? args[0] : "scene1");
		string line;
		while ((line = Console.ReadLine()) != null) Commands.Run(line);
	}
}
