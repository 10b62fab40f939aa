// Stand-in for the Unity engine: the frame loop with its messages, coroutines and physics step,
// scene loading, and the host's part (register scenes, start a game, step frames, set the input,
// send the app to the background).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FrameTime = 1 / 60f;
		// The objects of the scene being played, in creation order.
		public static List<GameObject> scene = new List<GameObject>();
		public static bool quit { get; internal set; }
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static List<GameObject> dying = new List<GameObject>();
		internal static string next;
		static List<Routine> routines = new List<Routine>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double until;
		}

		public static void Scene(string name, Action build)
		{
			scenes[name] = build;
		}

		// Clears all that an earlier game left, then loads the first scene.
		public static void StartGame(string first)
		{
			scene.Clear();
			dying.Clear();
			routines.Clear();
			next = null;
			quit = false;
			PlayerPrefs.ints.Clear();
			Physics.ignored = new bool[32, 32];
			Time.timeScale = 1;
			Time.time = Time.realTime = 0;
			Input.down = Input.held = Input.up = false;
			Input.touches = new Touch[0];
			Load(first);
		}

		// Takes a built object and its children out of the scene, to be instantiated later.
		public static GameObject Prefab(GameObject g)
		{
			scene.Remove(g);
			foreach (var child in g.transform.children)
				Prefab(child.gameObject);
			return g;
		}

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds / FrameTime); i++)
				Frame();
		}

		// Mouse button 0 goes down at a pixel for one frame and up the next frame that runs; a touch
		// also puts a finger there for the first frame.
		public static void Click(float x, float y, bool touch = false)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.down = Input.held = true;
			if (touch)
				Input.touches = new[] { new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) } };
			Frame();
		}

		// The app goes to the background (true) or comes back (false).
		public static void ApplicationPause(bool paused)
		{
			foreach (var b in Live<MonoBehaviour>())
				Send(b, "OnApplicationPause", paused);
		}

		// Start, Update, the physics step, coroutines, Destroys, then a pending scene load.
		public static void Frame()
		{
			if (quit)
				return;
			Time.deltaTime = FrameTime * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realTime += FrameTime;
			for (var todo = Unstarted(); todo.Count > 0; todo = Unstarted())
				foreach (var b in todo)
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (var b in Live<MonoBehaviour>())
				if (b.gameObject.active)
					Send(b, "Update");
			Step();
			foreach (var r in routines.ToArray())
				if (r.owner.gameObject.destroyed)
					routines.Remove(r);
				else if (Time.time >= r.until - 1e-6)
					Resume(r);
			Bury();
			Input.up = Input.down;
			Input.down = Input.held = false;
			Input.touches = new Touch[0];
			if (next != null)
			{
				var name = next;
				next = null;
				Load(name);
			}
		}

		static List<MonoBehaviour> Unstarted()
		{
			return Live<MonoBehaviour>().FindAll(b => !b.started);
		}

		internal static List<T> Live<T>() where T : Component
		{
			var found = new List<T>();
			foreach (var g in scene)
				if (g.active && !g.destroyed)
					foreach (var c in g.components)
						if (c is T t)
							found.Add(t);
			return found;
		}

		// Drops every object but those kept by DontDestroyOnLoad, builds the scene, then Awakes it.
		static void Load(string name)
		{
			Console.WriteLine("scene: " + name);
			foreach (var g in scene.ToArray())
			{
				var root = g.transform;
				while (root.parent != null)
					root = root.parent;
				if (!root.gameObject.kept)
				{
					g.destroyed = true;
					scene.Remove(g);
				}
			}
			touching.Clear();
			int from = scene.Count;
			scenes[name]();
			foreach (var g in scene.GetRange(from, scene.Count - from))
				Tell(g, "Awake", null);
		}

		static void Bury()
		{
			if (dying.Count == 0)
				return;
			foreach (var g in scene.ToArray())
				for (var t = g.transform; t != null; t = t.parent)
					if (dying.Contains(t.gameObject))
					{
						g.destroyed = true;
						scene.Remove(g);
						break;
					}
			dying.Clear();
		}

		internal static void StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			var r = new Routine { owner = owner, steps = steps };
			routines.Add(r);
			Resume(r);
		}

		static void Resume(Routine r)
		{
			bool more = false;
			try
			{
				more = r.steps.MoveNext();
			}
			catch (Exception e)
			{
				Report(e, r.owner, "coroutine");
			}
			if (more)
				r.until = Time.time + ((r.steps.Current as WaitForSeconds)?.seconds ?? 0);
			else
				routines.Remove(r);
		}

		// Moves the bodies, then sends trigger and collision messages for overlapping boxes.
		static void Step()
		{
			foreach (var body in Live<Rigidbody>())
				body.position = body.position + body.velocity * Time.deltaTime;
			var colliders = Live<Collider>();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if ((a.rigidbody == null && b.rigidbody == null) || Physics.ignored[a.gameObject.layer, b.gameObject.layer] || !Overlap(a, b))
						continue;
					bool first = now.Add((a, b)) && !touching.Contains((a, b));
					if (a.isTrigger || b.isTrigger)
					{
						if (first)
						{
							Tell(a.gameObject, "OnTriggerEnter", b);
							Tell(b.gameObject, "OnTriggerEnter", a);
						}
						continue;
					}
					if (first)
					{
						Tell(a.gameObject, "OnCollisionEnter", Hit(b));
						Tell(b.gameObject, "OnCollisionEnter", Hit(a));
					}
					Tell(a.gameObject, "OnCollisionStay", Hit(b));
					Tell(b.gameObject, "OnCollisionStay", Hit(a));
				}
			touching = now;
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, reach = (a.size + b.size) * 0.5f;
			return Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z;
		}

		static Collision Hit(Collider other)
		{
			return new Collision { gameObject = other.gameObject, rigidbody = other.rigidbody };
		}

		static void Tell(GameObject g, string message, object argument)
		{
			foreach (var c in g.components.ToArray())
				if (c is MonoBehaviour b && g.active)
					Send(b, message, argument);
		}

		// Calls a message by name; an exception in it is printed and the frame goes on.
		internal static void Send(MonoBehaviour b, string message, object argument = null)
		{
			var key = (b.GetType(), message);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return;
			try
			{
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { argument });
			}
			catch (TargetInvocationException e)
			{
				Report(e.InnerException, b, message);
			}
		}

		static void Report(Exception e, MonoBehaviour b, string where)
		{
			Console.WriteLine(e.GetType().Name + ": " + e.Message + " (" + b.GetType().Name + "." + where + ")");
		}
	}
}
