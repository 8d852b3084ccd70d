using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts a scene of the example host afresh, with the scripts' statics as a new run of the game has them, and plays typed commands on it.
public static class Game
{
	static StringWriter output;
	static Dictionary<FieldInfo, object> first;

	public static string Start(string scene, System.Action setup = null)
	{
		// Statics are captured on the first start and restored before every start, so no test's
		// values leak into the next. Constants can't be set and are skipped.
		first ??= typeof(AppController).Assembly.GetTypes().SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral).ToDictionary(f => f, f => f.GetValue(null));
		foreach (var (field, value) in first)
			field.SetValue(null, value);
		Engine.Reset(0);
		Engine.Out = output = new StringWriter();
		Screen.width = 1280;
		Screen.height = 720;
		// Runs after the defaults, so it overrides them before the scene is built.
		setup?.Invoke();
		Scenes.Register();
		Host.Start(Scenes.Levels[scene]);
		return Play();
	}

	// Plays the commands and returns what was printed since the last call.
	public static string Play(params string[] commands)
	{
		foreach (var c in commands)
			Host.Command(c);
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}
}
