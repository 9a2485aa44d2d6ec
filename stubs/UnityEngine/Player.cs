// Stand-in for the Unity engine's player loop: it loads the levels that src/scenes.txt lists, runs
// Start, Update and coroutines frame by frame, and plays a user's gestures (tap, drag, wait, look).
// What a person would see or hear is printed, one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>
		/// Every frame advances a fixed 0.02 seconds of unscaled time, whereas in Unity the length
		/// of a frame varies from one to the next.
		/// </summary>
		internal const float Frame = 0.02f;
		// A wait such as 0.1f is a hair longer than the five frames that make it.
		const double Early = 1e-5;

		internal sealed class Routine
		{
			internal MonoBehaviour owner;
			internal IEnumerator body;
			internal string name;
			internal double wake;
			internal long wakeFrame;
		}

		static readonly List<GameObject> objects = new List<GameObject>();
		static List<MonoBehaviour> starting = new List<MonoBehaviour>();
		static readonly List<Routine> routines = new List<Routine>();
		static string[][] scenes;
		static double time, unscaledTime;
		static long frame;
		internal static int levelToLoad = -1;

		/// <summary>Resets the engine (objects, time, time scale) and loads level 0.</summary>
		public static void Start()
		{
			time = unscaledTime = 0;
			frame = 0;
			Time.timeScale = 1;
			Load(0);
		}

		public static void Tap(string name)
		{
			var target = Press(name);
			Send(target, "OnMouseUp");
			Step();
		}

		public static void Drag(string name, float x, float y)
		{
			var target = Press(name);
			Input.mousePosition = new Vector3(x, y, 0);
			Send(target, "OnMouseDrag");
			Step();
			Send(target, "OnMouseUp");
			Step();
		}

		/// <summary>Runs frames until that much unscaled time has passed.</summary>
		public static void Wait(float seconds)
		{
			var end = unscaledTime + seconds - Early;
			while (unscaledTime < end)
				Step();
		}

		public static void Look(string name)
		{
			var target = Lookup(name);
			Console.WriteLine(target == null ? name + " none" : Describe(target));
		}

		static GameObject Press(string name)
		{
			var target = Lookup(name);
			if (target != null)
				Input.mousePosition = target.transform.position;
			Send(target, "OnMouseDown");
			Step();
			return target;
		}

		static void Send(GameObject target, string message)
		{
			if (target != null && !target.destroyed)
				target.SendMessage(message);
		}

		static string Describe(GameObject target)
		{
			var transform = target.transform;
			var text = target.name + " position " + Format(transform.position) + " scale " + Format(transform.localScale) + " rotation " + Format(transform.eulerAngles);
			var renderer = target.GetComponent<Renderer>();
			if (renderer != null)
				text += renderer.enabled ? " shown" : " hidden";
			var sprite = target.GetComponent<tk2dSprite>();
			if (sprite != null)
				text += " alpha " + Format(sprite.color.a);
			var button = target.GetComponent<tk2dButton>();
			if (button != null)
				text += button.enabled ? " button on" : " button off";
			return text;
		}

		static string Format(Vector3 v)
		{
			return "(" + Format(v.x) + ", " + Format(v.y) + ", " + Format(v.z) + ")";
		}

		static string Format(float value)
		{
			var rounded = Math.Round(value, 2);
			return (rounded == 0 ? 0 : rounded).ToString("0.##", CultureInfo.InvariantCulture);
		}

		/// <summary>One frame: pending Starts, Updates, due coroutines, then a level load that was asked for.</summary>
		static void Step()
		{
			frame++;
			time += Frame * Time.timeScale;
			unscaledTime += Frame;
			var toStart = starting;
			starting = new List<MonoBehaviour>();
			foreach (var behaviour in toStart.Where(b => !b.destroyed))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (var behaviour in objects.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList()))
				if (behaviour.started && behaviour.enabled && !behaviour.destroyed)
					Call(behaviour, "Update");
			foreach (var routine in routines.ToList())
				if (routines.Contains(routine) && routine.wakeFrame <= frame && routine.wake <= time + Early)
					Resume(routine);
			if (levelToLoad >= 0)
				Load(levelToLoad);
		}

		static void Load(int level)
		{
			foreach (var gameObject in objects.ToList())
				Object.Destroy(gameObject);
			starting.Clear();
			routines.Clear();
			levelToLoad = -1;
			Application.loadedLevel = level;
			foreach (var words in Scenes().Where(w => w[0] == level.ToString(CultureInfo.InvariantCulture)))
				Create(words);
			Console.WriteLine("level " + level);
		}

		/// <summary>A scenes.txt line: level, object, component, then the component's words.</summary>
		static void Create(string[] words)
		{
			var gameObject = GameObject.Find(words[1]);
			var type = typeof(Player).Assembly.GetTypes().Single(t => t.Name == words[2]);
			var component = gameObject.AddComponent(type);
			if (component is tk2dButton button)
			{
				button.targetObject = GameObject.Find(words[3]);
				button.messageName = words[4];
			}
			if (component is iTweenPath path)
				path.nodes = words.Skip(3).Select(Node).ToList();
		}

		static Vector3 Node(string word)
		{
			var xy = word.Split(',').Select(n => float.Parse(n, CultureInfo.InvariantCulture)).ToArray();
			return new Vector3(xy[0], xy[1], 0);
		}

		static string[][] Scenes()
		{
			return scenes ??= File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scenes.txt"))
				.Select(line => line.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
				.Where(words => words.Length > 0)
				.ToArray();
		}

		internal static void Add(GameObject gameObject)
		{
			objects.Add(gameObject);
		}

		internal static void Remove(GameObject gameObject)
		{
			objects.Remove(gameObject);
		}

		/// <summary>The loaded level's object of that name, or null.</summary>
		internal static GameObject Lookup(string name)
		{
			return objects.FirstOrDefault(o => o.name == name);
		}

		internal static GameObject Placeholder(string name)
		{
			var gameObject = new GameObject(name);
			gameObject.AddComponent<MeshRenderer>();
			gameObject.AddComponent<tk2dSprite>();
			gameObject.AddComponent<AudioSource>();
			gameObject.AddComponent<ParticleSystem>();
			gameObject.AddComponent<tk2dSpriteAnimator>();
			return gameObject;
		}

		internal static void Starting(MonoBehaviour behaviour)
		{
			starting.Add(behaviour);
		}

		/// <summary>Calls a script's method by name; an exception prints an error line and the run goes on.</summary>
		internal static void Call(MonoBehaviour behaviour, string methodName)
		{
			// A method that returns IEnumerator, such as a coroutine Start, is only invoked here
			// and its enumerator dropped, so its body never runs; Unity runs such a Start as a
			// coroutine.
			var method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			try
			{
				method?.Invoke(behaviour, null);
			}
			catch (TargetInvocationException e)
			{
				Error(behaviour, methodName, e.InnerException);
			}
		}

		static void Error(MonoBehaviour behaviour, string where, Exception e)
		{
			Console.WriteLine("error: " + e.GetType().Name + " in " + behaviour.GetType().Name + "." + where + " on " + behaviour.name + ": " + e.Message);
		}

		/// <summary>Runs a coroutine at once to its first yield.</summary>
		internal static void Run(MonoBehaviour owner, IEnumerator body, string name)
		{
			var routine = new Routine { owner = owner, body = body, name = name };
			routines.Add(routine);
			Resume(routine);
		}

		static void Resume(Routine routine)
		{
			if (routine.owner.destroyed)
			{
				routines.Remove(routine);
				return;
			}
			try
			{
				if (!routine.body.MoveNext())
				{
					routines.Remove(routine);
					return;
				}
			}
			catch (Exception e)
			{
				routines.Remove(routine);
				Error(routine.owner, routine.name ?? "coroutine", e);
				return;
			}
			// Any yielded value other than WaitForSeconds, a nested IEnumerator included, only
			// waits one frame here, whereas Unity waits for a yielded IEnumerator to finish.
			var wait = routine.body.Current as WaitForSeconds;
			routine.wake = time + (wait?.seconds ?? 0);
			routine.wakeFrame = frame + 1;
		}

		internal static void Stop(MonoBehaviour owner, Predicate<Routine> match)
		{
			routines.RemoveAll(r => r.owner == owner && match(r));
		}
	}
}
