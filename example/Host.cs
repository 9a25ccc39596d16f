// The host's part, which the editor's scenes and the player do in the engine: builds each scene that the
// scripts load with blank placeholder objects, wires the scripts as their fields expect, holds typed input
// for frames and prints what a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Shared state for the loaded scene: Hub and Level both clear watched and reassign player, model,
/// camera, loading and sound, so Status and InView read the current scene's objects only after
/// Start has built one.
/// </summary>
public static class Host
{
	// Badges, gate locks and the cup in the hub; keys, carried keys, locks and stars in a level.
	public static List<GameObject> watched = new List<GameObject>();
	public static GameObject player;
	public static GameObject model;
	public static GameObject camera;
	public static loadingmodel loading;
	public static Soundeffect sound;
	/// <summary>
	/// Null in the hub; in a level, the minimap script chosen for that level, which Status reads by
	/// reflection.
	/// </summary>
	public static MonoBehaviour hints;
	/// <summary>
	/// The assembly holding the game's scripts, where Level looks up key, gate and level script
	/// types by composed names such as "keybronze".
	/// </summary>
	static Assembly scripts = typeof(Menu).Assembly;
	/// <summary>
	/// Index i gives key i at z = 10i + 5 and its lock at z = 10i + 10, so bronze is nearest the
	/// start.
	/// </summary>
	static string[] metals = { "bronze", "silver", "gold" };
	/// <summary>
	/// One entry per hub help text, helptextN taking help[N], so the array must keep ten entries
	/// for the ten text objects.
	/// </summary>
	static string[] help = { "", "Movement: Analog", "", "Hold Jump on a level to play", "© 2015 Drarilio Games", "", "", "", "", "" };

	public static void Start(string scene)
	{
		// Engine.Load looks up the loading scene's name here and runs the builder after clearing
		// the old objects.
		Engine.scenes["level menu"] = Hub;
		for (int n = 1; n <= 15; n++)
		{
			// A copy per pass: the loop's n is one variable shared by all the delegates, so
			// without it every level would be built with n = 16.
			int level = n;
			// Level 5 is registered only under "level 5.1"; every other level uses "level N".
			Engine.scenes[n == 5 ? "level 5.1" : "level " + n] = delegate { Level(level); };
		}
		// Launch builds the first scene at once, so its layout can be printed before any frame
		// runs.
		Engine.Launch(scene);
		Console.Write(Layout());
	}

	// A line is "<frames> [words]": each word is held for that many frames, on the keyboard or, written
	// "touch:word", on the touch controls; "store" clicks the hub's store button.
	public static void Hold(string line)
	{
		// Runs of spaces are dropped, so "40  Jump" still gives two words.
		string[] words = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		// A bad count throws FormatException, which the console loop catches to print the line
		// format.
		int frames = int.Parse(words[0]);
		for (int i = 1; i < words.Length; i++)
		{
			// Acts once, at once, rather than being held; in a level no object is named manager,
			// so the word does nothing there.
			if (words[i] == "store")
			{
				GameObject store = GameObject.Find("manager");
				if (store != null) ((manager)store.GetComponent(typeof(manager))).rajnikant();
				continue;
			}
			// The six characters of "touch:" are cut off before the word is read.
			bool touch = words[i].StartsWith("touch:");
			string word = touch ? words[i].Substring(6) : words[i];
			int eq = word.IndexOf('=');
			// A bare word is a held button; "Horizontal=0.5" sets that axis to 0.5, parsed with a
			// dot whatever the machine's culture.
			if (eq < 0) (touch ? CFInput.buttons : Input.buttons).Add(word);
			else (touch ? CFInput.axes : Input.axes)[word.Substring(0, eq)] = float.Parse(word.Substring(eq + 1), CultureInfo.InvariantCulture);
		}
		// A count of 0 adds and clears the input without running a frame.
		for (int i = 0; i < frames; i++)
		{
			// Scene loads happen at the end of Frame, so a changed name after the call means a new
			// scene was built, and its layout is printed.
			string scene = Application.loadedLevelName;
			Engine.Frame();
			if (Application.loadedLevelName != scene) Console.Write(Layout());
		}
		// Cleared so the next line starts with nothing held.
		Input.buttons.Clear();
		Input.axes.Clear();
		CFInput.buttons.Clear();
		CFInput.axes.Clear();
	}

	public static bool InView(GameObject go)
	{
		// An object counts as put away when moved to x = -100 or scaled to zero; the cup starts
		// away because Hub scales it to zero.
		return go.transform.position.x != -100 && go.transform.localScale != Vector3.zero;
	}

	public static string Layout()
	{
		StringBuilder s = new StringBuilder("scene " + Application.loadedLevelName + ":\n");
		// Prefabs from Engine.Asset are not in the list, so only scene objects and clones appear,
		// in creation order.
		foreach (GameObject go in Engine.objects) s.Append("  " + go.name + " " + go.transform.position + "\n");
		return s.ToString();
	}

	public static string Status()
	{
		StringBuilder s = new StringBuilder();
		// Needs player, model, camera, loading and sound, which both scene builders set; the
		// model's clip prints empty until one has played.
		s.AppendFormat(CultureInfo.InvariantCulture, "{0} at {1:0.00} s: player at {2}, {3}\n", Application.loadedLevelName, Time.time, player.transform.position, model.animation.playing);
		s.Append("  camera at " + camera.transform.position + ", facing " + camera.transform.forward + "\n");
		// GameObject.Find returns the first match, so at most one clone of the ground effect is
		// listed here; all clones are counted below.
		foreach (string name in new string[] { "ground effect", "ground effect(Clone)" })
		{
			GameObject effect = GameObject.Find(name);
			if (effect != null) s.Append("  " + name + " at " + effect.transform.position + "\n");
		}
		Dictionary<string, int> effects = new Dictionary<string, int>();
		foreach (GameObject go in Engine.objects)
		{
			// Texts left empty or parked at negative x are treated as hidden.
			if (go.guiText != null && go.guiText.text != string.Empty && go.transform.position.x >= 0) s.Append("  " + go.name + ": " + go.guiText.text + "\n");
			// Clones are counted by name; GetValueOrDefault starts each count at 0, so three
			// clones of "dust" print as "3 dust(Clone)".
			if (go.name.EndsWith("(Clone)")) effects[go.name] = effects.GetValueOrDefault(go.name) + 1;
		}
		List<string> shown = new List<string>();
		List<string> away = new List<string>();
		// Each watched object lands in exactly one of the two lists, by InView.
		foreach (GameObject go in watched) (InView(go) ? shown : away).Add(go.name);
		s.Append("  in view: " + string.Join(", ", shown) + "\n  put away: " + string.Join(", ", away) + "\n");
		foreach (KeyValuePair<string, int> effect in effects) s.Append("  " + effect.Value + " " + effect.Key + "\n");
		GameObject monkey = GameObject.Find("monkey");
		if (monkey != null) s.Append("  monkey at " + monkey.transform.position + ", " + monkey.animation.playing + "\n");
		// Skipped in the hub, where hints is null; in a level the minimap type must have a public
		// field named destination.
		if (hints != null) s.Append("  arrow to " + hints.GetType().GetField("destination").GetValue(hints) + "\n");
		s.Append("  black screen " + (InView(loading.blackscreen) ? "shown" : "hidden") + "\n");
		s.Append("  loading animation " + (loading.modelloading.animation.playing ?? "none") + "\n");
		AudioSource music = sound.levelspeaker.audio;
		s.AppendFormat(CultureInfo.InvariantCulture, "  music {0} at {1:0.00}{2}, ambient {3}\n", music.clip == null ? "none" : music.clip.name, music.volume, music.isPlaying ? "" : " (stopped)", sound.ambientspeaker.audio.clip.name);
		s.Append("  sounds " + Playing(sound.speaker1.audio) + ", " + Playing(sound.speaker2.audio) + "\n");
		return s.ToString();
	}

	static string Playing(AudioSource speaker)
	{
		// A source with no clip prints "none"; a clip that is set but not playing is marked
		// stopped.
		return (speaker.clip == null ? "none" : speaker.clip.name) + (speaker.isPlaying ? "" : " (stopped)");
	}

	static GameObject Make(string name, float x, float y, float z)
	{
		// The GameObject constructor adds the object to Engine.objects, so it takes part in the
		// next frame.
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Watch(GameObject go)
	{
		// Adds to the list Status splits into in view and put away, and returns the object so
		// calls can be nested.
		watched.Add(go);
		return go;
	}

	static GameObject Text(string name, string text)
	{
		// x = 0.5 keeps the text at non-negative x, so Status prints it once a script sets some
		// text.
		GameObject go = Make(name, 0.5f, 1, 0);
		go.AddComponent<GUIText>().text = text;
		return go;
	}

	static GameObject Trigger(string name, float x, float z)
	{
		GameObject go = Make(name, x, 1, z);
		// Trigger colliders are the ones Engine.Frame checks each frame to send OnTriggerEnter to
		// this object's scripts.
		go.AddComponent<Collider>().isTrigger = true;
		return go;
	}

	static T Named<T>(string name) where T : UnityEngine.Object, new()
	{
		// A bare asset with only a name; not a GameObject, so it never joins the scene.
		T asset = new T();
		asset.name = name;
		return asset;
	}

	static void Set(object script, string field, object value)
	{
		// Public fields only: a name the script lacks makes GetField return null and this call
		// throw.
		script.GetType().GetField(field).SetValue(script, value);
	}

	static void Follow(GameObject go, GameObject target, bool faceForward)
	{
		FollowTransform follow = go.AddComponent<FollowTransform>();
		follow.targetTransform = target.transform;
		follow.faceForward = faceForward;
	}

	// The player, the model that turns and plays his clips, and the camera on the model.
	static void Player()
	{
		// Starts at (0, 1, 0): the CharacterController is two high, so y = 1 puts its base on the
		// floor at 0.
		player = Make("happy", 0, 1, 0);
		player.AddComponent<CharacterController>();
		Movements movements = player.AddComponent<Movements>();
		// Player, model and camera form a chain, each following the one before.
		model = Make("happysingh", 0, 1, 0);
		model.AddComponent<Animation>();
		Follow(model, player, false);
		camera = Make("camera", 0, 1, 0);
		Follow(camera, model, true);
		movements.happysingh = model;
		// Both fields get the same model object.
		movements.happysinghcomp = model;
		movements.movespeed = 4;
		// Movements has one field per clip name, each filled with a clip of that name.
		foreach (string clip in new string[] { "running", "Hit", "idle", "sliding", "sprint", "Dance" }) Set(movements, clip, Named<AnimationClip>(clip));
		movements.runeffect = Engine.Asset("dust");
	}

	// The black screen starts shown: ready is still 1 from the scene before, and the first toggle hides it.
	static void Scenery()
	{
		loading = Make("loadingmodel", 0, 0, 0).AddComponent<loadingmodel>();
		loading.modelloading = Make("loading animation", 0, 0, 0);
		loading.modelloading.AddComponent<Animation>();
		loading.anclip = Named<AnimationClip>("loading");
		loading.blackscreen = Make("black screen", 0, 0, 0);
		loading.blackloading = Make("loading bar", 0, 0, 0);
		loading.blackloading.transform.localScale = new Vector3(0.12f, 1, 0.03f);
		loading.ctrlprefab = Engine.Asset("touch controls");
		sound = Make("soundeffect", 0, 0, 0).AddComponent<Soundeffect>();
		// Each speaker is its own object with one AudioSource, stored in the Soundeffect field of
		// the same name; Status reads all four.
		foreach (string speaker in new string[] { "speaker1", "speaker2", "ambientspeaker", "levelspeaker" })
		{
			GameObject go = Make(speaker, 0, 0, 0);
			go.AddComponent<AudioSource>();
			Set(sound, speaker, go);
		}
		foreach (string clip in new string[] { "running", "running2", "losing1", "level1", "level2", "level3", "level4", "intro", "menu", "rain", "win", "hintro" }) Set(sound, clip, Named<AudioClip>(clip));
		sound.jump = new AudioClip[] { Named<AudioClip>("jump1"), Named<AudioClip>("jump2"), Named<AudioClip>("jump3") };
	}

	// Entrance k stands at x = 4(k - 1), z = 4, with its badges above it and gate lock k - 1 after it.
	static void Hub()
	{
		// Drops the previous scene's watched objects; Engine.Load has already emptied
		// Engine.objects.
		watched.Clear();
		// No minimap in the hub, so Status leaves out the arrow line.
		hints = null;
		Player();
		Menu menu = Make("menu", 0, 0, 0).AddComponent<Menu>();
		menu.happy = player;
		// Adding a RectTransform replaces the object's Transform.
		menu.canvas1 = Make("canvas", 0, 0, 0).AddComponent<RectTransform>();
		menu.helptext = new GameObject[10];
		for (int i = 0; i < 10; i++) menu.helptext[i] = Text("helptext" + i, help[i]);
		// Fourteen locks for fifteen levels: lock i sits at x = 4i + 2 between entrances i + 1 and
		// i + 2, so lock 0 at x = 2 lies between entrance 1 at x = 0 and entrance 2 at x = 4.
		menu.gatelock = new GameObject[14];
		menu.gatelockpos = new Vector3[14];
		menu.starsingle = new GameObject[15];
		menu.stardouble = new GameObject[15];
		menu.startriple = new GameObject[15];
		menu.starsinglepos = new Vector3[15];
		menu.stardoublepos = new Vector3[15];
		menu.startriplepos = new Vector3[15];
		menu.levelstars = new int[16];
		for (int i = 0; i < 15; i++)
		{
			// Fills the fields level1 to level15 by name with the entrances.
			Set(menu, "level" + (i + 1), Make("level " + (i + 1) + " entrance", 4 * i, 0, 4));
			// An entrance's three badges share one spot, so only InView, not position, tells which
			// the menu shows.
			menu.starsingle[i] = Watch(Make("level " + (i + 1) + " single star", 4 * i, 2, 4));
			menu.stardouble[i] = Watch(Make("level " + (i + 1) + " double star", 4 * i, 2, 4));
			menu.startriple[i] = Watch(Make("level " + (i + 1) + " triple star", 4 * i, 2, 4));
			if (i < 14) menu.gatelock[i] = Watch(Make("gate lock " + i, 4 * i + 2, 0, 4));
		}
		// Left of entrance 1 at x = -4, and put away by the zero scale until the menu shows it.
		menu.cup = Watch(Make("cup", -4, 0, 4));
		menu.cup.transform.localScale = Vector3.zero;
		menu.celebration = new GameObject[5];
		for (int i = 0; i < 5; i++) menu.celebration[i] = Engine.Asset("celebration " + i);
		Scenery();
		// Hold's store word finds this object by the name manager.
		Make("manager", 0, 0, 0).AddComponent<manager>();
	}

	// Along z from the player at 0: bronze key 5, bronze lock 10, silver key 15, silver lock 20, gold key 25,
	// gold lock 30; stars at x = 4 beside the first two locks, a monkey guarding the second at x = 5.5 and a
	// hazard at (5, 0).
	static void Level(int n)
	{
		watched.Clear();
		// The hints go first: they must see a lock's gothit before the key's script clears it.
		hints = (MonoBehaviour)Make("hints", 0, 0, 0).AddComponent(n == 1 ? typeof(minimap1) : n == 2 ? typeof(minimap2) : typeof(minimap));
		Player();
		GameObject[] keys = new GameObject[3];
		GameObject[] locks = new GameObject[3];
		GameObject[] carried = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// For bronze, i = 0: key at z = 5, lock at z = 10; silver at 15 and 20; gold at 25 and
			// 30, all on x = 0 in the player's path.
			keys[i] = Watch(Trigger(metals[i] + " key", 0, 10 * i + 5));
			locks[i] = Watch(Trigger(metals[i] + " lock", 0, 10 * i + 10));
			// Carried keys start at the origin, 2 high and scaled to 0.3; each key script gets its
			// own under the field happy<metal>key.
			carried[i] = Watch(Make("carried " + metals[i] + " key", 0, 2, 0));
			carried[i].transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
			// Script types come from the metal's name, such as keysilver and gatesilver; each key
			// and lock holds its own script.
			Component key = keys[i].AddComponent(scripts.GetType("key" + metals[i]));
			Set(key, "happysingh", player);
			Set(key, "happy" + metals[i] + "key", carried[i]);
			Set(key, metals[i] + "key", keys[i]);
			Component gate = locks[i].AddComponent(scripts.GetType("gate" + metals[i]));
			Set(gate, "Happysingh", player);
			Set(gate, metals[i] + "lock", locks[i]);
		}
		// The star script is chosen by level, so level 7 gets level7script.
		Component stars = Make("level" + n + "script", 0, 0, 0).AddComponent(scripts.GetType("level" + n + "script"));
		Set(stars, "happy", player);
		// Stars stand at x = 4 beside the bronze lock (z = 10) and the silver lock (z = 20).
		Set(stars, "star1", Watch(Make("star 1", 4, 1, 10)));
		Set(stars, "star2", Watch(Make("star 2", 4, 1, 20)));
		Set(stars, "poofeffectbig", Engine.Asset("star poof"));
		// The monkey starts at (5.5, 1, 20), beside the silver lock; Engine.Frame steps its agent
		// after each Update pass.
		GameObject monkey = Make("monkey", 5.5f, 1, 20);
		monkey.AddComponent<Animation>();
		monkey.AddComponent<NavMeshAgent>();
		AI ai = monkey.AddComponent<AI>();
		ai.happy = player;
		ai.aicomp = monkey;
		ai.airunning = Named<AnimationClip>("monkey running");
		ai.airest = Named<AnimationClip>("monkey resting");
		ai.fighteffect = Engine.Asset("fight");
		// Trigger puts it at y = 1, so the hazard stands at (5, 1, 0).
		Block block = Trigger("hazard", 5, 0).AddComponent<Block>();
		block.Happy = player;
		block.slash = Engine.Asset("slash");
		Pause pause = Make("pause", 0, 0, 0).AddComponent<Pause>();
		pause.pausetext = Text("pausetext", "");
		pause.pausetext2 = Text("pausetext2", "");
		pause.instructions = new GUIText[] { Text("instructions0", "").guiText, Text("instructions1", "").guiText, Text("instructions2", "").guiText };
		pause.blackscreen = Make("pause screen", 0, 0, 0);
		leveleffects effects = Make("leveleffects", 0, 0, 0).AddComponent<leveleffects>();
		effects.happy = player;
		// leveleffects numbers the other way round: lock1 and key1 are gold, lock3 and key3
		// bronze.
		effects.lock1 = locks[2];
		effects.lock2 = locks[1];
		effects.lock3 = locks[0];
		effects.key1 = keys[2];
		effects.key2 = keys[1];
		effects.key3 = keys[0];
		effects.environmenteffect = Make("ground effect", 0, 0.05f, 0);
		effects.poofeffectbig = Engine.Asset("big poof");
		effects.poofeffectsmall = Engine.Asset("small poof");
		Set(hints, "happysingh", player);
		Set(hints, "instructionstext", Text("hint", "").guiText);
		Set(hints, "pointer", Make("arrow", 0, 3, 0));
		// Each minimap type takes its own field shapes: level 1 gets arrays of the silver and gold
		// pieces plus the monkey, level 2 only the gold lock and key as single objects, the others
		// all three; a value of the wrong type makes SetValue throw.
		if (n == 1)
		{
			Set(hints, "gate", new GameObject[] { locks[1], locks[2] });
			Set(hints, "key", new GameObject[] { keys[1], keys[2] });
			Set(hints, "monkeybhancha", monkey);
		}
		else if (n == 2)
		{
			Set(hints, "gate", locks[2]);
			Set(hints, "key", keys[2]);
		}
		else
		{
			Set(hints, "gate", locks);
			Set(hints, "key", keys);
		}
		Scenery();
	}
}
