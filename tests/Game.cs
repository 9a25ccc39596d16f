using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The scripts share static fields and saved preferences, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	// A fresh launch at a scene that example/ builds: the scripts' static fields as a new start has
	// them, and only the given preferences saved.
	public static void Launch(string scene, params string[] saved)
	{
		foreach (Type type in typeof(Menu).Assembly.GetTypes())
			foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral) field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
		PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "platformer-tests-PlayerPrefs.txt");
		File.Delete(PlayerPrefs.file);
		foreach (string key in saved) PlayerPrefs.SetInt(key, 1);
		Host.Start(scene);
	}

	public static void Play(params string[] lines)
	{
		foreach (string line in lines) Host.Hold(line);
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name);
	}

	public static Vector3 Player()
	{
		return Host.player.transform.position;
	}

	public static bool Shown(string name)
	{
		return Host.InView(Find(name));
	}

	public static string Text(string name)
	{
		return Find(name).guiText.text;
	}

	public static int Count(string name)
	{
		return Engine.objects.FindAll(go => go.name == name).Count;
	}
}
