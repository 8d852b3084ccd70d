/*
 * Pets builds the Next button and an inactive object and background for each pet. Runner builds a
 * ground, a jumping player, four hurdle templates, a start panel, and the game-over and congrats
 * screens.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void Pets()
	{
		Common();
		var next = Box("Next", 5, -3, 1.6f, 0.8f).AddComponent<btnNext>();
		next.Slider = Make("Slider");
		next.Slider.AddComponent<Animator>().clip = new AnimationClip(1, false);
		foreach (var pet in new[] { "Fish", "Cat", "Dog", "Bird", "Doctor" })
		{
			// Reflection fills btnNext's public fields named after each pet and the pet plus "Bg";
			// a missing field makes GetField return null and SetValue throw.
			typeof(btnNext).GetField(pet).SetValue(next, Make(pet, 0, 0, null, false));
			typeof(btnNext).GetField(pet + "Bg").SetValue(next, Make(pet + "Bg", 0, 0, null, false));
		}
	}

	static void Runner()
	{
		Common();
		var ground = Box("Ground", 0, -3.05f, 12.8f, 1.1f);
		// This is a child of Ground, placed 0.6 above its centre and so just above the ground's
		// top edge.
		Trigger("GroundTop", 0, 0.6f, 12.8f, 0.2f, "score", ground);
		var player = Box("Player", -4, -2.1f, 0.8f, 0.8f);
		player.AddComponent<Rigidbody2D>();
		// The 0.5 s clip loops, so "scoring" fires once per half second.
		player.AddComponent<Animator>().clip = new AnimationClip(0.5f, true, (0.5f, "scoring"));
		player.AddComponent<Score>();
		var jump = player.AddComponent<Jump>();
		var generate = Make("GenerateHurdles", 0, 0, null, false).AddComponent<GenerateHurdles>();
		generate.Hurdles = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			float height = 0.3f + i % 2 * 0.1f;
			// Heights alternate 0.3 and 0.4 and widths go 0.4, 0.4, 0.6, 0.6. y = -2.5 + height /
			// 2 puts every hurdle's bottom at -2.5, the top of the ground (-3.05 + 1.1 / 2), where
			// the player's bottom also rests.
			generate.Hurdles[i] = Engine.Prefab(Trigger("Hurdle" + (i + 1), 0, -2.5f + height / 2, 0.4f + i / 2 * 0.2f, height, "enemy"));
			generate.Hurdles[i].AddComponent<MoveHurdles>();
		}
		var distance = Make("Distance", 0, 3, null, false);
		distance.AddComponent<Text>();
		distance.AddComponent<UIDistance>();
		var panel = Make("StartPanel");
		var start = Box("Start", 0, 0, 2, 1, panel).AddComponent<BtnControls>();
		start.btnType = 1;
		start.Text = distance;
		start.Parent = panel;
		start.GenerateHurdle = generate.gameObject;
		jump.GameOver = Make("GameOver", 0, 0, null, false);
		// Retry keeps BtnControls' default btnType.
		Box("Retry", 0, 0, 2, 1, jump.GameOver).AddComponent<BtnControls>();
		jump.Congrates = Make("Congrates", 0, 0, null, false);
		jump.Congrates.AddComponent<Animator>().clip = new AnimationClip(3, false, (3f, "UnlockItem"));
		jump.Congrates.AddComponent<Congrates>();
	}
}
