// Stand-in for the Unity engine (not rebuilt): the members the game's behaviours call, plus the
// host's part that runs them: objects and components, messages found by name, and a frame step
// with Start, Update and coroutines on a simulated clock. No physics, rendering or sound output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		public string name;
		public Transform transform;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public Animation animation => GetComponent<Animation>();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		// Like the engine: a new behaviour gets Awake, then OnEnable; Start waits for the next frame.
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
				Engine.Add(b);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}

		// Calls the method of that name, private or not, on every behaviour of this object.
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					Engine.Call(c, methodName, value);
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string name => gameObject.name;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Engine.Run(routine);
	}

	// The host's part: what the engine does every frame.
	public static class Engine
	{
		class Routine { public IEnumerator steps; public double wakeAt; }

		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static double clock;

		internal static void Add(MonoBehaviour b)
		{
			behaviours.Add(b);
			Call(b, "Awake");
			Call(b, "OnEnable");
		}

		internal static void Call(object target, string methodName, params object[] args)
		{
			MethodInfo m = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetParameters().Length == args.Length)
				m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		// A coroutine runs at once up to its first yield, then resumes when its wait is over.
		internal static void Run(IEnumerator steps) => Resume(new Routine { steps = steps });

		static void Resume(Routine r)
		{
			routines.Remove(r);
			if (!r.steps.MoveNext())
				return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.wakeAt = clock + (wait == null ? 0 : wait.seconds);
			routines.Add(r);
		}

		// One frame of that much game time: Start for each new behaviour, Update for all, then the
		// coroutines whose wait is over.
		public static void Step(float seconds)
		{
			clock += seconds;
			Time.deltaTime = seconds;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.started)
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in behaviours.ToArray())
				Call(b, "Update");
			foreach (Routine r in routines.ToArray())
				if (clock >= r.wakeAt)
					Resume(r);
		}

		// Unloads the scene: every behaviour gets OnDisable, and the clock starts again.
		public static void Clear()
		{
			foreach (MonoBehaviour b in behaviours)
				Call(b, "OnDisable");
			behaviours.Clear();
			routines.Clear();
			clock = 0;
		}
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public class WaitForSeconds
	{
		public readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class HideInInspector : Attribute { }

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localEulerAngles;
		// No parents here, so the local angles are the world rotation.
		public Quaternion rotation => Quaternion.Euler(localEulerAngles.x, localEulerAngles.y, localEulerAngles.z);
		public void Rotate(float x, float y, float z) { localEulerAngles += new Vector3(x, y, z); }
	}

	public class Animation : Component
	{
		public string playing;	// the clip last played
		public void Play(string clip) { playing = clip; }
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public bool isPlaying;
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class CharacterController : Component
	{
		// No colliders here: the move always goes through.
		public void Move(Vector3 motion) { transform.position += motion; }
	}

	public class Collider : Component
	{
		public Rigidbody attachedRigidbody => GetComponent<Rigidbody>();
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public Vector3 velocity;
	}

	public class ControllerColliderHit
	{
		public Collider collider;
		public Vector3 moveDirection;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Application
	{
		public static string openedURL;	// a console has no browser: the page last asked for
		public static bool quit;
		public static int loadedLevel;
		public static void OpenURL(string url) { openedURL = url; Debug.Log("open " + url); }
		public static void Quit() { quit = true; }
		public static void LoadLevel(int index) { loadedLevel = index; Debug.Log("load level " + index); }
	}

	public static class Mathf
	{
		public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
		public static float Min(float a, float b) => Math.Min(a, b);
	}

#pragma warning disable CS0660, CS0661	// vectors are compared with ==, never hashed
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero => new Vector2(0, 0);
		public static bool operator ==(Vector2 a, Vector2 b) => a.x == b.x && a.y == b.y;
		public static bool operator !=(Vector2 a, Vector2 b) => !(a == b);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0, 0, 0);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).magnitude < 1e-5f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
	}
#pragma warning restore CS0660, CS0661

	public struct Quaternion
	{
		public float x, y, z, w;

		// Degrees, turned about z, then x, then y, as the engine does.
		public static Quaternion Euler(float x, float y, float z)
		{
			double r = Math.PI / 360;
			float sx = (float)Math.Sin(x * r), cx = (float)Math.Cos(x * r);
			float sy = (float)Math.Sin(y * r), cy = (float)Math.Cos(y * r);
			float sz = (float)Math.Sin(z * r), cz = (float)Math.Cos(z * r);
			return new Quaternion {
				x = cy * sx * cz + sy * cx * sz,
				y = sy * cx * cz - cy * sx * sz,
				z = cy * cx * sz - sy * sx * cz,
				w = cy * cx * cz + sy * sx * sz };
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			// v + 2w(q x v) + 2 q x (q x v), with q its vector part
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}
}
