// Stand-in for the Unity engine (namespace UnityEngine): only the members the game's scripts call,
// working, plus EngineHost, the host side that play/ and the tests drive (frames, pointer, scenes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// The component stops getting calls at once and is removed at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
		}
	}

	public class GameObject : Object
	{
		public Transform transform;
		internal List<Component> components = new List<Component>();

		/// <summary>
		/// Creates the object in the loaded scene.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			EngineHost.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return EngineHost.objects.Find(o => o.name == name);
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>
		/// Adds first each [RequireComponent] type that the object lacks.
		/// </summary>
		Component AddComponent(Type type)
		{
			foreach (RequireComponent need in type.GetCustomAttributes(typeof(RequireComponent), true))
			{
				if (GetComponent(need.type) == null) AddComponent(need.type);
			}
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		Component GetComponent(Type type)
		{
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public T[] GetComponents<T>() where T : Component
		{
			return components.OfType<T>().ToArray();
		}

		/// <summary>
		/// Calls the method on every script of the object, private ones too; a method that returns
		/// an IEnumerator is started as a coroutine.
		/// </summary>
		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
			{
				if (!script.destroyed) received |= EngineHost.Call(script, methodName);
			}
			if (!received) Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	/// <summary>
	/// Children follow their parent's position only: scale and rotation are the object's own, so
	/// local and world rotation are one.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Vector3 localEulerAngles;

		public Vector3 position
		{
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 world = position;
				parentTransform = value;
				position = world;
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>
		/// Calls the method after the given seconds, even if the script is disabled by then.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			EngineHost.Wait(this, methodName, null, time);
		}

		/// <summary>
		/// Runs the routine at once up to its first yield.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			EngineHost.Step(this, routine);
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y) : this(x, y, 0f) { }

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	/// <summary>
	/// One frame is 1/60 s.
	/// </summary>
	public static class Time
	{
		public static readonly float deltaTime = 1f / 60f;
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Screen
	{
		public const int width = 960, height = 640;
	}

	/// <summary>
	/// Orthographic: size 3.2 over 640 pixels makes 100 pixels a world unit.
	/// </summary>
	public class Camera : Behaviour
	{
		public float orthographicSize = 3.2f;

		public static Camera main
		{
			get { return EngineHost.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
		}

		public Vector3 ScreenToWorldPoint(Vector3 point)
		{
			float unit = Screen.height / (2f * orthographicSize);
			Vector3 at = transform.position;
			return new Vector3(at.x + (point.x - Screen.width / 2f) / unit, at.y + (point.y - Screen.height / 2f) / unit, at.z + point.z);
		}
	}

	public static class Application
	{
		/// <summary>
		/// The named scene replaces the loaded one at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			EngineHost.sceneToLoad = name;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	/// <summary>
	/// Its box is size times the object's scale, centred on the object: at scale 0 it cannot be hit.
	/// </summary>
	public class BoxCollider : Component
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	public struct JointMotor2D
	{
		public float motorSpeed;
	}

	public class WheelJoint2D : Behaviour
	{
		public JointMotor2D motor;
	}

	/// <summary>
	/// The host side of the stand-in: loads scenes through SceneBuilder, runs frames and moves the
	/// pointer. A frame: Start of new scripts, pointer events, Update of enabled scripts, due
	/// Invokes and coroutines, then removals and a pending scene load. An exception thrown by a
	/// script is printed and the frame goes on.
	/// </summary>
	public static class EngineHost
	{
		/// <summary>
		/// Builds the named scene's objects; set by the program that runs the game.
		/// </summary>
		public static Action<string> SceneBuilder;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static string sceneToLoad;
		static readonly List<Waiting> waiting = new List<Waiting>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static GameObject held;
		static int frameCount;

		class Waiting
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public int frame;
		}

		public static void Load(string scene)
		{
			objects.Clear();
			waiting.Clear();
			held = null;
			SceneBuilder(scene);
		}

		public static void Press(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y);
			Frame(true, false);
		}

		public static void Move(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y);
			Frame();
		}

		public static void Release()
		{
			Frame(false, true);
		}

		public static void Frame()
		{
			Frame(false, false);
		}

		static void Frame(bool press, bool release)
		{
			frameCount++;
			// Scripts added later in this frame are not started, so one list serves Update too.
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().Where(s => !s.destroyed).ToList();
			foreach (MonoBehaviour script in scripts)
			{
				if (script.started || !script.enabled) continue;
				script.started = true;
				Call(script, "Start");
			}
			if (press)
			{
				held = Hit();
				Send(held, "OnMouseDown");
			}
			else if (release)
			{
				Send(held, "OnMouseUp");
				held = null;
			}
			else Send(held, "OnMouseDrag");
			foreach (MonoBehaviour script in scripts)
			{
				if (script.started && script.enabled && !script.destroyed) Call(script, "Update");
			}
			foreach (Waiting w in waiting.ToList())
			{
				if (w.frame > frameCount) continue;
				waiting.Remove(w);
				if (w.owner.destroyed) continue;
				if (w.routine != null) Step(w.owner, w.routine);
				else Call(w.owner, w.method);
			}
			foreach (GameObject o in objects) o.components.RemoveAll(c => c.destroyed);
			if (sceneToLoad == null) return;
			string scene = sceneToLoad;
			sceneToLoad = null;
			Load(scene);
		}

		static void Send(GameObject target, string methodName)
		{
			if (target == null) return;
			foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
			{
				if (script.enabled && !script.destroyed) Call(script, methodName);
			}
		}

		/// <summary>
		/// The object whose collider is under the pointer, the nearest to the camera first, then
		/// the last made.
		/// </summary>
		static GameObject Hit()
		{
			Camera camera = Camera.main;
			if (camera == null) return null;
			Vector3 point = camera.ScreenToWorldPoint(Input.mousePosition);
			GameObject top = null;
			foreach (GameObject o in objects)
			{
				BoxCollider box = o.GetComponent<BoxCollider>();
				if (box == null || box.destroyed) continue;
				Vector3 at = o.transform.position, scale = o.transform.localScale;
				if (Math.Abs(point.x - at.x) < box.size.x * scale.x / 2 && Math.Abs(point.y - at.y) < box.size.y * scale.y / 2
					&& (top == null || at.z <= top.transform.position.z)) top = o;
			}
			return top;
		}

		/// <summary>
		/// Calls a method without parameters by name; false when the script has none.
		/// </summary>
		internal static bool Call(MonoBehaviour script, string methodName)
		{
			Type type = script.GetType();
			if (!methods.TryGetValue((type, methodName), out MethodInfo method))
			{
				method = type.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				methods[(type, methodName)] = method;
			}
			if (method == null) return false;
			try
			{
				if (method.Invoke(script, null) is IEnumerator routine) Step(script, routine);
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, type.Name + "." + methodName);
			}
			return true;
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (!routine.MoveNext()) return;
			}
			catch (Exception e)
			{
				Report(e, owner.GetType().Name + " coroutine");
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			Wait(owner, null, routine, wait == null ? 0f : wait.seconds);
		}

		/// <summary>
		/// Due on the first frame that ends at least the given seconds from now, and never on
		/// this one.
		/// </summary>
		internal static void Wait(MonoBehaviour owner, string methodName, IEnumerator routine, float seconds)
		{
			int frames = Math.Max(1, (int)Math.Ceiling(seconds / Time.deltaTime - 0.001));
			waiting.Add(new Waiting { owner = owner, method = methodName, routine = routine, frame = frameCount + frames });
		}

		static void Report(Exception e, string where)
		{
			Debug.Log(e.GetType().Name + ": " + e.Message + " (in " + where + ")");
		}
	}
}
