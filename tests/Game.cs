using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts a scene with a fresh GameManager, as a new run does, and plays it with a
/// player's commands through play's own scene builder and command reader. What the game prints
/// is kept in Printed.
/// </summary>
public abstract class Game : IDisposable
{
	readonly StringWriter printed = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Game()
	{
		Console.SetOut(printed);
		GameManager.Instance = new GameManager();
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Printed
	{
		get { return printed.ToString(); }
	}

	protected static void Play(string scene, string moves)
	{
		if (scene != null) Scenes.Load(scene);
		foreach (string line in moves.Split('\n')) Commands.Run(line);
	}

	protected static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	protected static float Alpha(string name)
	{
		return GameObject.Find(name).GetComponent<tk2dSprite>().color.a;
	}

	protected static bool Loaded(string scene)
	{
		return GameObject.Find(scene) != null;
	}
}
