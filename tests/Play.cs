using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps static state (GlovalScripts, the loaded scene), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Loads a scene as the example host registers it, on a fresh run's shared state, and plays it.</summary>
static class Play
{
	static readonly Dictionary<FieldInfo, object> fresh = typeof(GlovalScripts).GetFields().ToDictionary(f => f, f => f.GetValue(null));
	static StringWriter output;

	public static string Output => output.ToString();

	public static void Load(string scene)
	{
		foreach (KeyValuePair<FieldInfo, object> field in fresh)
			field.Key.SetValue(null, field.Value);
		Time.timeScale = 1f;
		Engine.quit = false;
		Console.SetOut(output = new StringWriter());
		Scenes.Register();
		Engine.Load(scene);
	}

	public static void Seconds(float seconds)
	{
		for (int frame = (int)Math.Round(seconds * 60); frame > 0; frame--)
			Engine.Frame();
	}

	public static GameObject Find(string name) => Engine.Find(name);

	/// <summary>Sends a message to an object, as the host's send command does.</summary>
	public static void Send(string target, string method, Component arg = null) => Find(target).SendMessage(method, arg);

	public static UIButton Button(string name) => Find(name).GetComponent<UIButton>();
}
