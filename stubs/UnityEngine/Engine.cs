// Stand-in for the Unity engine: the frame loop, scene loading and the host's side (scenes, input, output).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Runs the simulated frame loop: Load drops every object outside a kept root, builds the level
	/// from Scenes and wakes what it built, and each Frame advances time, takes one queued input,
	/// runs triggers, Start, Update, due coroutines and animators, then removes destroyed objects
	/// and loads any requested level.
	/// </summary>
	public static class Engine
	{
		public static TextWriter Out = Console.Out;
		public static Dictionary<int, Action> Scenes = new Dictionary<int, Action>();
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> kept = new List<GameObject>(), destroyed = new List<GameObject>();
		internal static Touch[] touches = new Touch[0];
		internal static bool back, building;
		internal static int? next;
		static Queue<(Touch[], bool)> input = new Queue<(Touch[], bool)>();
		static HashSet<string> errors = new HashSet<string>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static List<(MonoBehaviour owner, IEnumerator routine, float until)> routines = new List<(MonoBehaviour, IEnumerator, float)>();

		public static IEnumerable<GameObject> Objects => objects;

		public static void Reset(int seed)
		{
			objects.Clear();
			kept.Clear();
			destroyed.Clear();
			input.Clear();
			errors.Clear();
			contacts.Clear();
			routines.Clear();
			PlayerPrefs.prefs.Clear();
			Random.random = new System.Random(seed);
			Time.time = 0;
			Time.timeScale = 1;
			quit = false;
			next = null;
		}

		public static void Load(int level)
		{
			next = null;
			foreach (var g in objects.ToList())
				if (!kept.Contains(Root(g)))
					Remove(g);
			Application.loadedLevel = level;
			Out.WriteLine("level " + level);
			int first = objects.Count;
			building = true;
			if (Scenes.TryGetValue(level, out var build))
				build();
			building = false;
			WakeAll(objects.Skip(first));
		}

		public static GameObject Prefab(GameObject original)
		{
			foreach (var g in original.Tree())
				objects.Remove(g);
			return original;
		}

		public static void Queue(bool back, params Touch[] touches)
		{
			input.Enqueue((touches, back));
		}

		public static void Frame()
		{
			// deltaTime is fixed at timeScale sixtieths of a second, unlike Unity, where it
			// follows the real time between frames.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			(touches, back) = input.Count > 0 ? input.Dequeue() : (new Touch[0], false);
			Physics();
			var scripts = Live().OfType<MonoBehaviour>().ToList();
			foreach (var b in scripts)
				if (!b.started && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Send(b, "Start");
				}
			foreach (var b in scripts)
				if (b.started && b.enabled && b.gameObject.activeInHierarchy)
					Send(b, "Update");
			foreach (var r in routines.ToList())
				if (Time.time >= r.until)
				{
					routines.Remove(r);
					Step(r.owner, r.routine);
				}
			foreach (var a in Live().OfType<Animator>().ToList())
				if (a.gameObject.activeInHierarchy)
					a.Advance();
			foreach (var g in destroyed.ToList())
				Remove(g);
			destroyed.Clear();
			if (next != null)
				Load(next.Value);
		}

		internal static void Activate(GameObject g)
		{
			if (building || !objects.Contains(g))
				return;
			WakeAll(g.Tree());
		}

		static void WakeAll(IEnumerable<GameObject> tree)
		{
			foreach (var g in tree.Where(o => o.activeInHierarchy).ToList())
				if (g.activeInHierarchy)
					foreach (var c in g.components.ToList())
						c.OnActivate();
		}

		internal static void Send(MonoBehaviour b, string method, params object[] args)
		{
			var m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null || m.GetParameters().Length != args.Length)
				return;
			try
			{
				if (m.Invoke(b, args) is IEnumerator routine)
					Step(b, routine);
			}
			catch (TargetInvocationException e)
			{
				Error(e.InnerException);
			}
		}

		internal static IEnumerable<Collider2D> Colliders()
		{
			return Live().OfType<Collider2D>().Where(c => c.enabled);
		}

		static IEnumerable<Component> Live()
		{
			return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components);
		}

		static GameObject Root(GameObject g)
		{
			return g.transform.parent == null ? g : Root(g.transform.parent.gameObject);
		}

		static void Remove(GameObject g)
		{
			foreach (var o in g.Tree().ToList())
			{
				objects.Remove(o);
				o.SetActive(false);
			}
			g.transform.parent?.children.Remove(g.transform);
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy || !objects.Contains(owner.gameObject))
				return;
			try
			{
				if (routine.MoveNext())
					routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds w ? w.seconds : 0)));
			}
			catch (Exception e)
			{
				Error(e);
			}
		}

		static void Error(Exception e)
		{
			string text = e.GetType().Name + ": " + e.Message;
			if (errors.Add(text))
				Out.WriteLine(text);
		}

		static void Physics()
		{
			var colliders = Colliders().ToList();
			foreach (var body in Live().OfType<Rigidbody2D>().ToList())
				body.Move(colliders);
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider2D a = colliders[i], b = colliders[j];
					// Trigger messages need no Rigidbody2D on either object here, unlike Unity,
					// which sends them only when at least one of the two has one.
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.bounds.Intersects(b.bounds))
						now.Add((a, b));
				}
			foreach (var (a, b) in now.Except(contacts).ToList())
				Touched(a, b, "OnTriggerEnter2D");
			foreach (var (a, b) in contacts.Except(now).ToList())
				if (colliders.Contains(a) && colliders.Contains(b))
					Touched(a, b, "OnTriggerExit2D");
			contacts = now;
		}

		static void Touched(Collider2D a, Collider2D b, string message)
		{
			foreach (var s in a.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(s, message, b);
			foreach (var s in b.gameObject.components.OfType<MonoBehaviour>().ToList())
				Send(s, message, a);
		}
	}
}
