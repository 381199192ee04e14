// The engine's part for the console: one scene built from the game's behaviours, with every
// reference filled in as the scene's inspector would, and the commands that touch and move it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Holds one scene's behaviours and loose objects by name in roots, so that command lines can reach
/// them; Engine is static, so only the most recently built Scene is stepped.
/// </summary>
public class Scene
{
	/// <summary>
	/// Game seconds that each Run, and each Frame called without an argument, advance: 0.02 s.
	/// </summary>
	public const float FrameTime = 0.02f;

	public readonly SoundController2 sound;
	public readonly levelcontrol1 level;
	public readonly Transform mainCamera, levelCamPos;
	public readonly menubutton1 menu;
	public readonly shopcontrol1 shop;
	public readonly shopcontrol oldshop;
	public readonly backanim intro;
	public readonly M_Agent_Regular player;
	// What a command may name: a behaviour, or an object that has none.
	readonly Dictionary<string, object> roots = new Dictionary<string, object>();

	/// <summary>
	/// Engine.Clear comes first, so behaviours and coroutines left from an earlier Scene stop
	/// getting Start, Update and resumes. Wire runs only after every Add, because it hands out
	/// sound, level, mainCamera and levelCamPos, which must already be set.
	/// </summary>
	public Scene()
	{
		Engine.Clear();
		sound = Add<SoundController2>("sound");
		level = Add<levelcontrol1>("level");
		mainCamera = Add("mainCamera").transform;
		levelCamPos = Add("levelCamPos").transform;
		// A position away from the origin, so that a camera moved to it can be told apart; the
		// menu test compares mainCamera with it.
		levelCamPos.position = new Vector3(1000, 0, -10);
		menu = Add<menubutton1>("menu");
		shop = Add<shopcontrol1>("shop");
		oldshop = Add<shopcontrol>("oldshop");
		intro = Add<backanim>("intro");
		Add<test>("test");
		// The controller goes on before the agent, so it is already on the object when the agent
		// is added. roots["player"] first holds the object, then the agent replaces it.
		GameObject body = Add("player");
		body.AddComponent<CharacterController>();
		player = Add<M_Agent_Regular>("player", body);
		// Wire reads only the behaviour's own public fields, not fields inside the objects those
		// fields hold, so these references are set by hand.
		player.rotatePlayerInfo.thisTrans = body.transform;
		player.camInfo.camObj = new GameObject("camObj").transform;
		player.camInfo.camObj2 = new GameObject("camObj2").transform;
		// Iterates over a copy of roots. Only the root behaviours are wired; behaviours that Wire
		// itself creates keep their empty references.
		foreach (object root in new List<object>(roots.Values))
			if (root is MonoBehaviour b)
				Wire(b);
		// bg is given its Animation after wiring, because Wire is what fills an empty bg with a
		// new object.
		intro.bg.AddComponent<Animation>();
	}

	/// <summary>
	/// A later entry under the same name replaces the earlier one in roots.
	/// </summary>
	GameObject Add(string name)
	{
		GameObject o = new GameObject(name);
		roots[name] = o;
		return o;
	}

	/// <summary>
	/// When o is given, the behaviour joins that object, and the name now maps to the behaviour.
	/// </summary>
	T Add<T>(string name, GameObject o = null) where T : MonoBehaviour
	{
		T b = (o ?? Add(name)).AddComponent<T>();
		roots[name] = b;
		return b;
	}

	// Each empty reference gets the shared object of its kind, or a new object named after the field.
	void Wire(MonoBehaviour b)
	{
		// For example, an empty AudioSource field s2Source gets new GameObject("s2Source") with an
		// AudioSource added. An empty Transform field gets the new object's own transform, since
		// every GameObject is made with one. Set fields, and fields that are neither GameObjects
		// nor Components, are skipped.
		foreach (FieldInfo f in b.GetType().GetFields())
		{
			Type type = f.FieldType;
			if (f.GetValue(b) != null || (type != typeof(GameObject) && !type.IsSubclassOf(typeof(Component))))
				continue;
			object shared = type == typeof(SoundController2) ? sound : type == typeof(levelcontrol1) ? level
				: f.Name == "mainCamera" ? mainCamera : f.Name == "levelCamPos" ? levelCamPos : null;
			GameObject o = shared == null ? new GameObject(f.Name) : null;
			// A MonoBehaviour type added here joins the engine, which at once calls its Awake and
			// OnEnable.
			f.SetValue(b, shared ?? (type == typeof(GameObject) ? o : type == typeof(Transform) ? o.transform : o.AddComponent(type)));
		}
	}

	public void Frame(float seconds = FrameTime) => Engine.Step(seconds);

	// Runs one command, then one frame; a wrong line gets one line saying why.
	public void Run(string line)
	{
		// A null separator splits on any whitespace, and empty entries are dropped, so a blank
		// line returns without running a frame.
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		// Any exception from the command becomes one error line, and the frame after it runs all
		// the same.
		try
		{
			Do(w);
		}
		catch (Exception e)
		{
			Console.WriteLine("error: " + e.Message);
		}
		Frame();
	}

	void Do(string[] w)
	{
		switch (w[0])
		{
			case "tap":
				Need(w, 2);
				// The second word is a path, so "tap menu toggleBtn1" follows the menu's field
				// toggleBtn1 to a button.
				Get<UIButton>(w[1], w[2]).Touch();
				break;
			case "select":
				Need(w, 2);
				// Choose both selects the item and notifies the list's delegates.
				Get<UIScrollList>(w[1], "list").Choose(Int(w[2]));
				break;
			case "move":
				Need(w, 3);
				FPS_Events.InputMovementVector(new Vector3(Num(w[1]), Num(w[2]), Num(w[3])));
				break;
			case "look":
				Need(w, 2);
				FPS_Events.InputRotationVector(new Vector3(Num(w[1]), Num(w[2]), 0));
				break;
			case "hit":
				Need(w, 4, 5);
				Hit(w[1], new Vector3(Num(w[2]), Num(w[3]), Num(w[4])), w.Length > 5 ? w[5] : "");
				break;
			case "damage":
				Need(w, 1);
				O_DamageObj damage = new GameObject("damage").AddComponent<O_DamageObj>();
				damage.damageInfo.damage = Int(w[1]);
				player.playerStats.TakeDamage(damage);
				break;
			case "wait":
				Need(w, 1);
				// Run adds its own frame afterwards, so "wait 1" advances 1.02 s in all.
				Frame(Num(w[1]));
				break;
			case "call":
				Need(w, 2);
				object root = Root(w[1]);
				// The lookup with Type.EmptyTypes finds only a public method that takes no
				// parameters. DoNotWrapExceptions lets the method's own message reach the error
				// line, instead of a TargetInvocationException.
				MethodInfo m = root.GetType().GetMethod(w[2], Type.EmptyTypes) ?? throw new ArgumentException("no method " + w[2] + " on " + w[1]);
				m.Invoke(root, BindingFlags.DoNotWrapExceptions, null, null, null);
				break;
			case "show":
				Need(w, 2);
				// Console.WriteLine prints value.ToString(), so a Vector3 comes out like "(0, 0,
				// 6.24)".
				Console.WriteLine(Value(w[1], w[2]) ?? "null");
				break;
			default:
				throw new ArgumentException("unknown command: " + w[0]);
		}
	}

	// The player runs into a collider: a rigidbody unless static, kinematic if so asked.
	public Collider Hit(string name, Vector3 moveDirection, string kind)
	{
		// An empty kind means a non-kinematic rigidbody; "static" means no rigidbody at all.
		if (kind != "" && kind != "kinematic" && kind != "static")
			throw new ArgumentException("kinematic or static, not " + kind);
		Collider collider = new GameObject(name).AddComponent<Collider>();
		if (kind != "static")
			collider.gameObject.AddComponent<Rigidbody>().isKinematic = kind == "kinematic";
		// Storing the collider under its name lets later show and call commands reach it.
		roots[name] = collider;
		// SendMessage calls OnControllerColliderHit on every behaviour of the player's object at
		// once, before the next frame.
		player.gameObject.SendMessage("OnControllerColliderHit", new ControllerColliderHit { collider = collider, moveDirection = moveDirection });
		return collider;
	}

	static void Need(string[] w, int min, int max = -1)
	{
		// With max left at -1, Math.Max gives min, so the count must be exact: "look 1" has 1 < 2
		// arguments and throws "look takes 2 arguments".
		if (w.Length - 1 < min || w.Length - 1 > Math.Max(min, max))
			throw new ArgumentException(w[0] + " takes " + min + (max > min ? " or " + max : "") + " arguments");
	}

	object Root(string name) => roots.TryGetValue(name, out object root) ? root : throw new ArgumentException("unknown object: " + name);

	// Follows a dotted path of public fields and properties from the named object.
	object Value(string name, string path)
	{
		object value = Root(name);
		foreach (string part in path.Split('.'))
		{
			// Null partway along the path throws, while a null at the end is returned. For
			// "transform.position", transform is a Component property and position is a field.
			Type type = value?.GetType() ?? throw new ArgumentException(path + " on " + name + " passes through null");
			FieldInfo f = type.GetField(part);
			PropertyInfo p = f == null ? type.GetProperty(part) : null;
			if (f == null && p == null)
				throw new ArgumentException("no " + part + " on " + name);
			value = f != null ? f.GetValue(value) : p.GetValue(value);
		}
		return value;
	}

	/// <summary>
	/// A value that is null or of another type both get the same "is no" error.
	/// </summary>
	T Get<T>(string name, string path) where T : class => Value(name, path) as T ?? throw new ArgumentException(path + " on " + name + " is no " + typeof(T).Name);

	/// <summary>
	/// The invariant culture makes "0.5" parse whatever the machine's culture; Float also accepts a
	/// sign and an exponent.
	/// </summary>
	static float Num(string s) => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : throw new ArgumentException("not a number: " + s);

	static int Int(string s) => int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : throw new ArgumentException("not a whole number: " + s);
}
