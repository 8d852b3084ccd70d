/*
 * Levels maps command-line names to scene indices, and Register puts a builder for each index into
 * Engine.Scenes. Make, Box and Trigger build on one another, adding a position, then a collider,
 * then the trigger flag and a tag. Every builder starts with Common, which adds the camera that
 * Camera.main and Host.At need.
 */
using System.Collections.Generic;
using UnityEngine;

// Builds each scene in code, as the Unity editor's scene would hold it, and registers it by level.
public static partial class Scenes
{
	public static Dictionary<string, int> Levels = new Dictionary<string, int>
	{
		["splash"] = 0, ["menu"] = 1, ["pets"] = 2, ["fly"] = 3, ["runner"] = 4,
		["monkey1"] = 5, ["monkey2"] = 6, ["monkey3"] = 7, ["doctor"] = 8, ["flysplash"] = 9,
	};

	public static void Register()
	{
		Engine.Scenes[0] = Splash;
		Engine.Scenes[1] = Menu;
		Engine.Scenes[2] = Pets;
		Engine.Scenes[3] = Mosquito;
		Engine.Scenes[4] = Runner;
		for (int level = 1; level <= 3; level++)
		{
			// The copy is needed because a C# for loop shares one variable across iterations, so
			// without it every lambda would see the value after the loop ends, 4.
			int monkeyLevel = level;
			Engine.Scenes[4 + level] = () => Monkeys(monkeyLevel);
		}
		Engine.Scenes[8] = Doctor;
		Engine.Scenes[9] = FlySplash;
	}

	static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true)
	{
		var g = new GameObject(name, parent);
		g.transform.localPosition = new Vector3(x, y, 0);
		// The active flag is set last, after the position.
		g.SetActive(active);
		return g;
	}

	static GameObject Box(string name, float x, float y, float width, float height, GameObject parent = null, bool active = true)
	{
		var g = Make(name, x, y, parent, active);
		g.AddComponent<Collider2D>().size = new Vector2(width, height);
		return g;
	}

	static GameObject Trigger(string name, float x, float y, float width, float height, string tag, GameObject parent = null)
	{
		var g = Box(name, x, y, width, height, parent);
		// A trigger keeps the Box size, so its bounds still work for OverlapPoint.
		g.GetComponent<Collider2D>().isTrigger = true;
		g.tag = tag;
		return g;
	}

	static GameObject[] Digits(string name, float x, GameObject score)
	{
		var place = Make(name, x, 0, score);
		// The array index is the digit, and all ten start inactive.
		var digits = new GameObject[10];
		for (int i = 0; i < 10; i++)
			digits[i] = Make(i.ToString(), 0, 0, place, false);
		return digits;
	}

	static AudioSource Sound(string name, GameObject parent = null)
	{
		return Make(name, 0, 0, parent).AddComponent<AudioSource>();
	}

	static void Common()
	{
		var camera = Make("Main Camera");
		// The MainCamera tag is what Camera.main searches for.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		Sound("ClickObj");
	}

	static void Splash()
	{
		Common();
		Make("Splash").AddComponent<Loading>();
	}

	static void FlySplash()
	{
		Common();
		Make("Splash").AddComponent<loading>();
	}

	static void Menu()
	{
		Common();
		var music = Sound("Music").gameObject;
		music.AddComponent<GameSound>();
		Make("Background").AddComponent<bgMultiRes>();
		Make("Exit").AddComponent<Exit>();
	}
}
