using System;
using UnityEngine;

/// <summary>
/// Does the engine's part of a scene: makes the objects its scripts find by name, with the
/// components they get from them. World units: the camera's centre is (0, 0), the screen spans
/// x -4.8..4.8 and y -3.2..3.2. Tools wait off screen until the scripts bring them in; the arrow
/// and the soap and water layers start transparent, the next and end buttons at scale 0.
/// </summary>
public static class Scenes
{
	public static void Load(string scene)
	{
		EngineHost.SceneBuilder = Build;
		EngineHost.Load(scene);
	}

	static void Build(string scene)
	{
		Console.WriteLine("scene: " + scene);
		GameObject camera = Make("tk2dCamera", 0f, 0f);
		camera.transform.position = new Vector3(0f, 0f, -10f);
		camera.AddComponent<Camera>();
		switch (scene)
		{
			case "scene1":
			case "scene2":
				GameObject script = Make(scene, 0f, 0f);
				if (scene == "scene1") script.AddComponent<scene1>();
				else script.AddComponent<scene2>();
				// Each crack the welder fades sits in its step's box; the hammer's fixes are shown
				// by hiding crack6 and crack5 (scene1) or by moving pieces into place.
				if (scene == "scene1")
				{
					Sprite("crack2", 1.3f, -0.67f, 1f);
					Sprite("crack1", 0.22f, -1.24f, 1f);
					Sprite("crack7", 0.28f, -1.7f, 1f);
					Sprite("crack4", -0.98f, -2.35f, 1f);
					Sprite("crack3", 2.4f, -2.37f, 1f);
					Sprite("crack6", -0.5f, -0.8f, 1f);
					Sprite("crack5", 0.35f, -1.05f, 1f);
					Sprite("light", 6f, -0.1275f, 1f);
				}
				else
				{
					Sprite("frontcrack", 0.52f, 0.29f, 1f);
					Sprite("leftcrack", -0.6f, -0.66f, 1f);
					Sprite("rightcrack", 1.68f, -0.72f, 1f);
					Sprite("righthand", 6f, 0.21f, 1f);
					Sprite("crack2", -0.19f, -5f, 1f);
					Sprite("crack1", 1.26f, -5f, 1f);
				}
				Particles("Flare", "Sparks", "st1");
				Sounds("welding", "hum");
				Next(script);
				Sprite("welder", -7f, -1.54f, 1f);
				Sprite("hummer", -7f, -2.7f, 1f);
				Sprite("Arrow", 0f, 2f, 0f);
				break;
			case "scene3":
				GameObject pumpScene = Make("scene3", 0f, 0f);
				pumpScene.AddComponent<scene3>();
				GameObject pump = Sprite("pump", 8f, -2.15f, 1f).gameObject;
				Button(Make("road", -0.5f, 1.76f, pump), pumpScene, null, "btn_road");
				Sprite("neddle", 0.4f, 0.9f, 1f, pump);
				Sprite("bike", -1.2f, -1.5f, 1f);
				Particles("st1");
				Sounds("pumps", "partSound");
				Next(pumpScene);
				Sprite("Arrow", 0f, 2f, 0f);
				break;
			case "scene5":
				GameObject wash = Make("scene5", 0f, 0f);
				wash.AddComponent<scene5>();
				Sprite("car", 0f, -1.5f, 1f);
				Sprite("car1", 0f, -1.5f, 1f);
				foreach (string layer in new[] { "s1", "s2", "s3", "s4", "d1", "d2", "d3", "d4", "d5", "d6" }) Sprite(layer, 0f, -1.5f, 0f);
				Particles("drop", "st1");
				Sounds("s_sound", "partSound");
				Next(wash);
				Sprite("shower", 8f, -1.27f, 1f);
				Sprite("sponge", -8f, -2f, 1f);
				Sprite("towel", 8f, -0.79f, 1f);
				Sprite("Arrow", 0f, 2f, 0f);
				break;
			case "scene6":
				GameObject drive = Make("scene6", 0f, 0f);
				drive.AddComponent<scene6>();
				GameObject car = Sprite("car", -3f, -0.6f, 1f).gameObject;
				car.AddComponent<WheelJoint2D>();
				car.AddComponent<wheelmOve>().speed = 10f;
				camera.AddComponent<cameraFollow>();
				Pedal("gas", 3.8f, "g1", "gas1", "gas2", "down1", "up1", camera, drive, car);
				Pedal("break", 2.6f, "b1", "break1", "break2", "break1", "break2", camera, drive, car);
				Button(Make("home", -1.5f, 0f, camera), car, null, "btn_home").transform.localScale = new Vector3(0f, 0f, 1f);
				Button(Make("rate", 0f, 0f, camera), car, null, "rate").transform.localScale = new Vector3(0f, 0f, 1f);
				Button(Make("replay", 1.5f, 0f, camera), car, null, "btn_replay").transform.localScale = new Vector3(0f, 0f, 1f);
				Particles("st1");
				Sounds("cartoon", "brake", "partSound");
				break;
			case "menu":
				break;
			default:
				Console.WriteLine("no scene named " + scene);
				break;
		}
	}

	static GameObject Make(string name, float x, float y, GameObject parent = null)
	{
		GameObject made = new GameObject(name);
		if (parent != null) made.transform.parent = parent.transform;
		made.transform.localPosition = new Vector3(x, y);
		return made;
	}

	static tk2dSprite Sprite(string name, float x, float y, float alpha, GameObject parent = null)
	{
		tk2dSprite sprite = Make(name, x, y, parent).AddComponent<tk2dSprite>();
		sprite.color = new Color(1f, 1f, 1f, alpha);
		return sprite;
	}

	static void Particles(params string[] names)
	{
		foreach (string name in names) Make(name, 0f, 0f).AddComponent<ParticleSystem>();
	}

	static void Sounds(params string[] names)
	{
		foreach (string name in names) Make(name, 0f, 0f).AddComponent<AudioSource>();
	}

	static GameObject Button(GameObject button, GameObject target, string press, string release)
	{
		if (button.GetComponent<BoxCollider>() == null) button.AddComponent<BoxCollider>();
		tk2dButton wiring = button.AddComponent<tk2dButton>();
		wiring.target = target;
		wiring.pressMessage = press;
		wiring.releaseMessage = release;
		return button;
	}

	/// <summary>
	/// The next button grows in from scale 0 when the scene's work is done.
	/// </summary>
	static void Next(GameObject script)
	{
		Button(Make("next", 4f, -2.6f), script, null, "btn_next").transform.localScale = new Vector3(0f, 0f, 1f);
	}

	/// <summary>
	/// A pedal on the camera with two buttons: one to scene6, one to the car's wheelmOve.
	/// </summary>
	static void Pedal(string name, float x, string sprite, string press, string release, string carPress, string carRelease, GameObject camera, GameObject scene, GameObject car)
	{
		GameObject pedal = Make(name, x, -2.4f, camera);
		pedal.AddComponent<tk2dSprite>().SetSprite(sprite);
		Button(pedal, scene, press, release);
		Button(pedal, car, carPress, carRelease);
	}
}
