using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The player's commands, a line each: "down X Y", "move X Y" and "up" move the pointer in screen
/// pixels (one frame each), "wait S" runs S seconds of frames, "show NAME" prints the named
/// object's state. Blank lines and lines starting with # are skipped.
/// </summary>
public static class Commands
{
	public static void Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		float x = 0f, y = 0f;
		bool numbers = words.Length == 3 && Number(words[1], out x) && Number(words[2], out y);
		if (words[0] == "down" && numbers) EngineHost.Press(x, y);
		else if (words[0] == "move" && numbers) EngineHost.Move(x, y);
		else if (words[0] == "up" && words.Length == 1) EngineHost.Release();
		else if (words[0] == "wait" && words.Length == 2 && Number(words[1], out x) && x >= 0f)
		{
			for (int frame = (int)Math.Round(x / Time.deltaTime); frame > 0; frame--) EngineHost.Frame();
		}
		else if (words[0] == "show" && words.Length == 2) Console.WriteLine(Show(words[1]));
		else Console.WriteLine("bad command: " + line.Trim() + " (down X Y, move X Y, up, wait S, show NAME)");
	}

	/// <summary>
	/// Position, scale, z rotation, and where present sprite alpha and name, playing or not,
	/// button enabled, wheel motor speed.
	/// </summary>
	public static string Show(string name)
	{
		GameObject shown = GameObject.Find(name);
		if (shown == null) return "no object named " + name;
		Transform at = shown.transform;
		string state = name + " at " + Pair(at.position.x, at.position.y) + " scale " + Pair(at.localScale.x, at.localScale.y) + " rotation " + Text(at.localEulerAngles.z);
		tk2dSprite sprite = shown.GetComponent<tk2dSprite>();
		if (sprite != null) state += " alpha " + Text(sprite.color.a) + (sprite.spriteName == null ? "" : " sprite " + sprite.spriteName);
		ParticleSystem particles = shown.GetComponent<ParticleSystem>();
		AudioSource sound = shown.GetComponent<AudioSource>();
		if (particles != null || sound != null) state += (particles != null ? particles.isPlaying : sound.isPlaying) ? " playing" : " stopped";
		tk2dButton button = shown.GetComponent<tk2dButton>();
		if (button != null) state += button.enabled ? " button enabled" : " button disabled";
		WheelJoint2D wheel = shown.GetComponent<WheelJoint2D>();
		if (wheel != null) state += " motor " + Text(wheel.motor.motorSpeed);
		return state;
	}

	static bool Number(string word, out float value)
	{
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static string Pair(float x, float y)
	{
		return "(" + Text(x) + ", " + Text(y) + ")";
	}

	static string Text(float value)
	{
		return value.ToString("0.00", CultureInfo.InvariantCulture);
	}
}
