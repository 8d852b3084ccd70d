/*
 * Start clears the remembered screen and loads a level, and every Command runs one verb and then
 * prints the difference since the last print. The fields shown and texts carry that memory between
 * calls, so Start must run before the first Command. Tap and drag name an active object or give
 * screen coordinates, and each becomes a queued touch sequence played over frames.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

// Reads the user's commands, turns them into touches, keys and frames, and prints what changed on screen.
public static class Host
{
	static List<string> shown = new List<string>();
	static Dictionary<string, string> texts = new Dictionary<string, string>();

	public static void Start(int level)
	{
		shown.Clear();
		texts.Clear();
		Engine.Load(level);
		Show();
	}

	public static void Command(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string verb = words.Length > 0 ? words[0] : "";
		try
		{
			// "tap NAME" uses the object's screen position; "tap X Y" takes screen coordinates as
			// given.
			if (verb == "tap" && words.Length == 2)
				Touch(At(words[1]), At(words[1]), 0);
			else if (verb == "tap" && words.Length == 3)
				Touch(new Vector2(Number(words[1]), Number(words[2])), new Vector2(Number(words[1]), Number(words[2])), 0);
			else if (verb == "drag" && words.Length == 3)
				Touch(At(words[1]), At(words[2]), 5);
			else if (verb == "wait" && words.Length == 2)
				Frames((int)Math.Round(Number(words[1]) * 60));
			else if (verb == "back" && words.Length == 1)
			{
				Engine.Queue(true);
				Frames(1);
			}
			else if (verb == "show" && words.Length == 2)
			{
				// Unlike At, this lists hidden objects as well and prints every object with the
				// name.
				var found = Engine.Objects.Where(o => o.name == words[1]).ToList();
				if (found.Count == 0)
					throw new KeyNotFoundException(words[1]);
				foreach (var g in found)
					Engine.Out.WriteLine(g.name + " " + (Vector2)g.transform.position + (g.activeInHierarchy ? " active" : " hidden"));
			}
			else
				throw new FormatException();
		}
		catch (FormatException)
		{
			Engine.Out.WriteLine("error: cannot read \"" + line + "\"");
		}
		catch (KeyNotFoundException e)
		{
			Engine.Out.WriteLine("error: " + e.Message + " is not on screen");
		}
		Show();
	}

	static float Number(string word)
	{
		// The invariant culture makes "0.5" parse the same under any system locale; a bad number
		// throws FormatException, which Command reports.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}

	static Vector2 At(string name)
	{
		// Only an active object counts, and with duplicate names the first active one in
		// Engine.Objects is used.
		var g = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? throw new KeyNotFoundException(name);
		return Camera.main.WorldToScreenPoint(g.transform.position);
	}

	static void Touch(Vector2 from, Vector2 to, int steps)
	{
		Engine.Queue(false, new Touch { position = from, phase = TouchPhase.Began });
		// Moved points are spread evenly and the last one equals to: with steps = 5 from x 100 to
		// x 600 they fall at 200, 300, 400, 500 and 600.
		for (int i = 1; i <= steps; i++)
			Engine.Queue(false, new Touch { position = new Vector2(from.x + (to.x - from.x) * i / steps, from.y + (to.y - from.y) * i / steps), phase = TouchPhase.Moved });
		Engine.Queue(false, new Touch { position = to, phase = TouchPhase.Ended });
		// One frame for each queued touch: Began, the Moved steps, and Ended; a tap uses 2.
		Frames(steps + 2);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	static void Show()
	{
		var now = Engine.Objects.Where(g => g.activeInHierarchy).ToList();
		var paths = now.Select(Path).ToList();
		// Lines starting with "-" are objects no longer active and lines starting with "+" are
		// newly active ones.
		foreach (var p in Missing(shown, paths))
			Engine.Out.WriteLine("- " + p);
		foreach (var p in Missing(paths, shown))
			Engine.Out.WriteLine("+ " + p);
		shown = paths;
		var old = texts;
		texts = new Dictionary<string, string>();
		foreach (var g in now)
		{
			string text = g.GetComponent<UnityEngine.UI.Text>()?.text ?? g.GetComponent<GUIText>()?.text;
			// A text prints when its path is new or its value changed, and only once per path in a
			// single call, even when several objects share that path.
			if (text != null && (!old.TryGetValue(Path(g), out var was) || was != text) && !texts.ContainsKey(Path(g)))
				Engine.Out.WriteLine(Path(g) + ": \"" + text + "\"");
			if (text != null)
				texts[Path(g)] = text;
		}
	}

	static IEnumerable<string> Missing(List<string> from, List<string> other)
	{
		// Each match removes just one copy, so duplicates count: if two "Cloud" paths were shown
		// before and one is active now, one "- Cloud" is printed.
		var rest = other.ToList();
		foreach (var p in from)
			if (!rest.Remove(p))
				yield return p;
	}

	static string Path(GameObject g)
	{
		return g.transform.parent == null ? g.name : Path(g.transform.parent.gameObject) + "/" + g.name;
	}
}
