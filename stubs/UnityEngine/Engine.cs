// Stands in for the Unity engine: time, input, screen, saved preferences, scene loading and the frame loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Time
	{
		public static float time;
		/// <summary>
		/// Fixed at 0.02 s, so Time.time grows by exactly that each frame; in Unity the frame time
		/// varies.
		/// </summary>
		public static float deltaTime = 0.02f;
	}

	// The keyboard, whose state the host sets.
	public static class Input
	{
		public static HashSet<string> buttons = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		/// <summary>
		/// A name never held gives false, where Unity throws for a button not set up in its input
		/// settings.
		/// </summary>
		public static bool GetButton(string name)
		{
			return buttons.Contains(name);
		}

		public static float GetAxis(string name)
		{
			float value;
			axes.TryGetValue(name, out value);
			return value;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720, where Unity reports the real display size.
		/// </summary>
		public static int width = 1280;
		public static int height = 720;
		public static bool showCursor = true;
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name)
		{
			Engine.load = name;
		}

		// There is no browser: the address is printed.
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}

	// Kept in a file of "key=value" lines, so they outlive a restart.
	public static class PlayerPrefs
	{
		public static string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "platformer", "PlayerPrefs.txt");

		static Dictionary<string, int> Read()
		{
			Dictionary<string, int> prefs = new Dictionary<string, int>();
			if (File.Exists(file))
				foreach (string line in File.ReadAllLines(file))
				{
					int eq = line.LastIndexOf('=');
					prefs[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
				}
			return prefs;
		}

		public static int GetInt(string key)
		{
			int value;
			Read().TryGetValue(key, out value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> prefs = Read();
			prefs[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pref in prefs) lines.Add(pref.Key + "=" + pref.Value);
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.WriteAllLines(file, lines);
		}
	}

	// What the editor's scenes and the player do: builds the scene a name stands for and runs its frames.
	public static class Engine
	{
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static List<GameObject> objects = new List<GameObject>();
		internal static string load;
		static long frame;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static void Launch(string scene)
		{
			frame = 0;
			Time.time = 0;
			load = scene;
			Load();
		}

		// An object for Instantiate to copy, kept out of the scene like a prefab.
		public static GameObject Asset(string name)
		{
			GameObject asset = new GameObject(name);
			objects.Remove(asset);
			return asset;
		}

		public static void Frame()
		{
			List<GameObject> live = new List<GameObject>(objects);
			foreach (GameObject go in live)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour && !c.started)
					{
						c.started = true;
						Call(c, "Start");
					}
			foreach (GameObject go in live)
				foreach (Component c in go.components)
					if (c is Collider && ((Collider)c).isTrigger) Touch((Collider)c, live);
			foreach (GameObject go in live)
				foreach (Component c in go.components.ToArray())
					if (c is MonoBehaviour && c.started) Call(c, "Update");
			foreach (GameObject go in live)
				foreach (Component c in go.components)
					if (c is NavMeshAgent) ((NavMeshAgent)c).Step();
			EndFrame();
		}

		// OnTriggerEnter goes to the trigger's scripts when another collider starts to overlap it.
		static void Touch(Collider trigger, List<GameObject> live)
		{
			foreach (GameObject go in live)
				foreach (Component c in go.components)
				{
					Collider other = c as Collider;
					if (other == null || other.isTrigger || go == trigger.gameObject) continue;
					if (!trigger.Overlaps(other)) touching.Remove((trigger, other));
					else if (touching.Add((trigger, other)))
						foreach (Component script in trigger.gameObject.components.ToArray())
							if (script is MonoBehaviour) Call(script, "OnTriggerEnter", other);
				}
		}

		static void EndFrame()
		{
			objects.RemoveAll(go => go.destroyAt >= 0 && go.destroyAt <= Time.time);
			frame++;
			Time.time = frame * Time.deltaTime;
			Load();
		}

		static void Load()
		{
			if (load == null) return;
			string scene = load;
			load = null;
			objects.Clear();
			touching.Clear();
			Application.loadedLevelName = scene;
			scenes[scene]();
		}

		static void Call(Component script, string name, params object[] args)
		{
			MethodInfo method;
			if (!methods.TryGetValue((script.GetType(), name), out method))
				methods[(script.GetType(), name)] = method = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(script, args);
		}
	}
}
