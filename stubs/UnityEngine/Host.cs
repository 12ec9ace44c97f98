// Stand-in for the Unity engine, not the engine: Host plays the engine's part of running a scene, one frame a call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public double at;

			public Pending(MonoBehaviour owner, string method, IEnumerator routine, double at)
			{
				this.owner = owner;
				this.method = method;
				this.routine = routine;
				this.at = at;
			}
		}

		const double Epsilon = 1e-6;
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal static readonly List<Pending> pending = new List<Pending>();
		internal static readonly List<(Object obj, double at)> destroys = new List<(Object, double)>();
		internal static double time;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static StreamWriter log;

		/// <summary>Keys held down for Input.GetKey.</summary>
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		/// <summary>A point clicked for the next OnGUI pass, in GUI coordinates.</summary>
		public static Vector2? Click;
		/// <summary>What the last OnGUI pass drew.</summary>
		public static List<(Rect rect, Texture texture)> Drawn = new List<(Rect, Texture)>();
		/// <summary>Exceptions thrown by the scripts' messages; each is also in the log.</summary>
		public static readonly List<Exception> Errors = new List<Exception>();
		public static string LogPath = "unity.log";

		/// <summary>Runs one frame that lasts the given seconds of real time.</summary>
		public static void Frame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours())
				if (!b.started && Live(b))
				{
					b.started = true;
					Send(b, "Start");
				}
			Contacts();
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b))
					Send(b, "Update");
			foreach (Pending p in pending.Where(p => p.at <= time + Epsilon).OrderBy(p => p.at).ToList())
				if (pending.Remove(p) && !p.owner.destroyed)
				{
					if (p.routine is null)
					{
						if (!Send(p.owner, p.method))
							Log("Trying to Invoke method: " + p.owner.GetType().Name + "." + p.method + " couldn't be called.");
					}
					else if (p.owner.gameObject.activeInHierarchy)
						Step(p);
				}
			Drawn = new List<(Rect, Texture)>();
			foreach (MonoBehaviour b in Behaviours())
				if (b.started && Live(b))
					Send(b, "OnGUI");
			Click = null;
			// A delay of zero ends with this frame; any other waits until that much game time has passed.
			foreach (var d in destroys.Where(d => d.at <= time).ToList())
			{
				destroys.Remove(d);
				Kill(d.obj);
			}
			log?.Flush();
		}

		/// <summary>Takes an object (a prefab) out of the scene; Instantiate still copies it.</summary>
		public static void Asset(GameObject prefab) => prefab.transform.Detach();

		/// <summary>Empties the scene, time, prefs, keys, clicks and the log.</summary>
		public static void Reset()
		{
			Clear();
			time = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			Application.loadedLevel = 0;
			PlayerPrefs.values.Clear();
			Keys.Clear();
			Click = null;
			Drawn.Clear();
			Errors.Clear();
			log?.Dispose();
			log = null;
			File.Delete(LogPath);
		}

		internal static void Clear()
		{
			foreach (GameObject g in roots.ToArray())
				Kill(g);
			pending.Clear();
			destroys.Clear();
			touching.Clear();
		}

		internal static void Log(string line)
		{
			log ??= new StreamWriter(LogPath, true);
			log.WriteLine(line);
		}

		// The active objects of the scene, parents before their children.
		internal static List<GameObject> Scene()
		{
			var list = new List<GameObject>();
			foreach (GameObject root in roots.ToArray())
				if (root.activeSelf)
					root.transform.Tree(list);
			return list;
		}

		static List<MonoBehaviour> Behaviours() => Scene().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static bool Live(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		internal static IEnumerable<Collider> Colliders() => Scene().SelectMany(g => g.components.OfType<Collider>());

		// Two colliders that start to overlap, one at least a trigger, send OnTriggerEnter to both objects.
		static void Contacts()
		{
			List<Collider> all = Colliders().ToList();
			var now = new HashSet<(Collider, Collider)>();
			var entered = new List<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger)
						|| Vector3.Distance(a.transform.position, b.transform.position) > a.radius + b.radius)
						continue;
					now.Add((a, b));
					if (!touching.Contains((a, b)) && !touching.Contains((b, a)))
						entered.Add((a, b));
				}
			touching = now;
			foreach ((Collider a, Collider b) in entered)
			{
				foreach (MonoBehaviour m in a.gameObject.components.OfType<MonoBehaviour>().ToList())
					Send(m, "OnTriggerEnter", b);
				foreach (MonoBehaviour m in b.gameObject.components.OfType<MonoBehaviour>().ToList())
					Send(m, "OnTriggerEnter", a);
			}
		}

		// Calls a message by name, private or public, if the script has it; what it throws goes to the log.
		static bool Send(MonoBehaviour b, string name, params object[] args)
		{
			if (!methods.TryGetValue((b.GetType(), name), out MethodInfo m))
				methods[(b.GetType(), name)] = m = b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m is null)
				return false;
			try
			{
				m.Invoke(b, args.Length == 0 ? null : args);
			}
			catch (TargetInvocationException e)
			{
				Fail(e.InnerException);
			}
			return true;
		}

		static void Fail(Exception e)
		{
			Errors.Add(e);
			Log(e.ToString());
		}

		// Runs a coroutine to its next yield and queues it to go on after its wait, or next frame for null.
		internal static void Step(Pending p)
		{
			try
			{
				if (!p.routine.MoveNext())
					return;
			}
			catch (Exception e)
			{
				Fail(e);
				return;
			}
			p.at = p.routine.Current is WaitForSeconds w ? time + w.seconds : time;
			pending.Add(p);
		}

		static void Kill(Object obj)
		{
			if (obj.destroyed)
				return;
			if (obj is Component c)
			{
				c.gameObject.components.Remove(c);
				c.destroyed = true;
				return;
			}
			var g = (GameObject)obj;
			g.transform.Detach();
			var tree = new List<GameObject>();
			g.transform.Tree(tree, true);
			foreach (GameObject x in tree)
			{
				x.destroyed = true;
				foreach (Component part in x.components)
					part.destroyed = true;
			}
			pending.RemoveAll(p => p.owner.destroyed);
		}
	}
}
