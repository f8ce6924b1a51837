// Stand-in for the Unity engine, not Unity itself: objects, behaviours, coroutines, invokes, scene
// loads and the frame loop that Unity's player runs, as far as the scripts in src/ use them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object { public string name; }
	public class Texture : Object { }
	public class Font : Object { }

	public class GameObject : Object
	{
		internal readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name) { this.name = name; }

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			Player.behaviours.Add(component);
			return component;
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject { get; internal set; }
		public bool enabled = true;
		internal bool started;

		public T GetComponent<T>() where T : MonoBehaviour => (T)gameObject.components.Find(c => c is T);

		/// <summary>Runs the method to its first yield at once, then as its waits end.</summary>
		public void StartCoroutine(string methodName, object value)
		{
			var routine = new Player.Timer { owner = this, routine = (IEnumerator)Call(methodName, value) };
			routine.Run();
			Player.timers.Add(routine);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) =>
			Player.timers.Add(new Player.Timer { owner = this, method = methodName, at = Player.time + time, rate = repeatRate });

		public void CancelInvoke(string methodName)
		{
			foreach (var timer in Player.timers.Where(t => t.owner == this && t.method == methodName))
				timer.done = true;
		}

		/// <summary>Start, Update, OnGUI and the methods named in strings are found by name, as Unity does.</summary>
		internal object Call(string method, params object[] args) =>
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Application
	{
		/// <summary>The scene goes at the end of the current frame.</summary>
		public static void LoadLevel(string name) => Player.pending = name;
	}

	/// <summary>The frame loop of Unity's player, for a host to call; the host registers how each scene is built.</summary>
	public static class Player
	{
		public static readonly Dictionary<string, System.Action> Scenes = new Dictionary<string, System.Action>();
		public static string scene { get; private set; }
		public static float time { get; private set; }
		internal static string pending;
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Timer> timers = new List<Timer>();

		/// <summary>A coroutine, or with a method name a repeating invoke, due at the game time at.</summary>
		internal class Timer
		{
			public MonoBehaviour owner;
			public IEnumerator routine;
			public string method;
			public float at, rate;
			public bool done;

			public void Run()
			{
				if (routine == null)
					for (; !done && at <= time; at += rate)
						owner.Call(method);
				else if (routine.MoveNext())
					at = time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
				else
					done = true;
			}
		}

		/// <summary>Advances game time by dt seconds and returns the frame's picture, back to front.</summary>
		public static List<string> Frame(float dt)
		{
			if (pending != null)
			{
				behaviours.Clear();
				timers.Clear();
				scene = pending;
				pending = null;
				Scenes[scene]();
			}
			time += dt;
			Input.Next();
			foreach (var b in behaviours.ToList())
				if (b.enabled && !b.started)
				{
					b.started = true;
					b.Call("Start");
				}
			foreach (var b in behaviours.ToList())
				if (b.enabled)
					b.Call("Update");
			for (int i = 0; i < timers.Count; i++)
				if (!timers[i].done && timers[i].at <= time)
					timers[i].Run();
			timers.RemoveAll(t => t.done);

			var picture = behaviours.OfType<UI.Text>().Select(t => $"\"{t.text}\" {t.fontSize}").ToList();
			var drawn = new List<(int depth, string what)>();
			foreach (var b in behaviours.Where(b => b.enabled).ToList())
			{
				GUI.depth = 0;
				GUI.draws.Clear();
				b.Call("OnGUI");
				drawn.AddRange(GUI.draws.Select(d => (GUI.depth, d)));
			}
			picture.AddRange(drawn.OrderByDescending(d => d.depth).Select(d => d.what));
			return picture;
		}
	}
}
