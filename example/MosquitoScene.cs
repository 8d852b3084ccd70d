/*
 * Builds the fly game: a background, a hurdle template that Generate receives, the inactive
 * Mosquito with its dead copy and sounds, a three-digit run score, a pause menu, game-over and
 * congrats screens, and clouds. Fly holds the links to most of these screens and sounds. The
 * clouds are built last so that button taps win over them.
 */
using UnityEngine;

public static partial class Scenes
{
	static void Mosquito()
	{
		Common();
		var background = Trigger("Background", 0, 0, 12.8f, 7.2f, "Untagged");
		// At z 10 the background sorts last in Physics2D.OverlapPoint, which orders hits by z, so
		// objects at z 0 are found first.
		background.transform.localPosition = new Vector3(0, 0, 10);
		background.AddComponent<SpriteRenderer>();
		background.AddComponent<BackGround>();
		var hurdle = Make("Hurdle");
		hurdle.AddComponent<Hurdle>();
		// The top pipe spans y -5.55 to 0.45, the gap spans -7.95 to -5.55, and the bottom pipe
		// spans -13.95 to -7.95. The score trigger therefore fills exactly the space between the
		// two enemy pipes.
		Trigger("PipeTop", 0, -2.55f, 1, 6, "enemy", hurdle);
		Trigger("Gap", 0, -6.75f, 0.8f, 2.4f, "score", hurdle);
		Trigger("PipeBottom", 0, -10.95f, 1, 6, "enemy", hurdle);
		Make("Generate").AddComponent<Generate>().Hurdles = Engine.Prefab(hurdle);
		var bushes = Make("Bushes", 0, -3.2f);
		bushes.AddComponent<Animator>().clip = new AnimationClip(1, true);
		bushes.AddComponent<BushesAnimStop>();

		var mosquito = Box("Mosquito", -3, 0, 0.6f, 0.5f, null, false);
		mosquito.AddComponent<Rigidbody2D>();
		mosquito.AddComponent<AudioSource>();
		var fly = mosquito.AddComponent<Fly>();
		fly.dead = Make("DeadMosquito", 0, 0, null, false);
		fly.dead.AddComponent<Rigidbody2D>();
		fly.dead.AddComponent<deadFly>();
		fly.Coin = Sound("Coin").gameObject;
		fly.CrashSound = Sound("CrashSound").gameObject;
		Make("Tutorial").AddComponent<tut>().Mosquito = mosquito;

		// Each digit place holds ten inactive children named 0-9, at x -0.4, 0 and 0.4.
		var score = (fly.scoreToMove = Make("RunScore", 0, 3)).AddComponent<MyScore>();
		score.hundred = Digits("Hundreds", -0.4f, score.gameObject);
		score.ten = Digits("Tens", 0, score.gameObject);
		score.zero = Digits("Ones", 0.4f, score.gameObject);
		fly.Score = Make("Hud");
		var pauseMenu = Make("PauseMenu", 0, 0, null, false);
		string[] pauseButtons = { "Pause", "Resume", "Home", "Quit" };
		for (int i = 0; i < 4; i++)
		{
			// Pause sits at the top right under Hud and stays reachable in play. Resume, Home and
			// Quit sit under PauseMenu at y 1, 0 and -1. btnType is the index, 0 to 3.
			var button = Box(pauseButtons[i], i == 0 ? 5.8f : 0, i == 0 ? 3 : 2 - i, 1.6f, 0.8f, i == 0 ? fly.Score : pauseMenu).AddComponent<PauseMenu>();
			button.btnType = i;
			button.pauseMenu = pauseMenu;
			button.Mosquito = mosquito;
		}

		fly.GameOver = Make("GameOver", 0, 0, null, false);
		var best = Make("Best", 2.5f, -2.17f, fly.GameOver).AddComponent<BestScores>();
		best.hundred = Digits("Hundreds", -0.4f, best.gameObject);
		best.ten = Digits("Tens", 0, best.gameObject);
		best.zero = Digits("Ones", 0.4f, best.gameObject);
		// Arguments run name, btnType, x, y, parent: Retry is type 0, Next 1, Replay 2, Rate 3 and
		// Home 4.
		TryAgainButton("Retry", 0, -2.5f, 0.5f, fly.GameOver);
		TryAgainButton("Rate", 3, 0, 0.5f, fly.GameOver);
		TryAgainButton("Home", 4, 2.5f, 0.5f, fly.GameOver);
		fly.Congrates = Make("Congrates", 0, 0, null, false);
		fly.Congrates.AddComponent<Animator>().clip = new AnimationClip(3, false, (3f, "Unlock"));
		fly.Congrates.AddComponent<CongratesFly>();
		TryAgainButton("Next", 1, 1.5f, -1, fly.Congrates);
		TryAgainButton("Replay", 2, -1.5f, -1, fly.Congrates);
		// after the buttons, so that a tap on a button behind a cloud finds the button first
		var cloud = Engine.Prefab(Trigger("Cloud", 0, 0, 2, 1, "clouds"));
		cloud.AddComponent<GenerateClouds>().num = 1;
		for (int i = 0; i < 3; i++)
		{
			// Three clouds sit at x -4, 0 and 4 with y 2, 1 and 0. Each has num equal to its index
			// and points to the cloud prefab.
			var clouds = Trigger("Cloud", 4 * i - 4, 2 - i, 2, 1, "clouds").AddComponent<GenerateClouds>();
			clouds.num = i;
			clouds.cloud = cloud;
		}
		// The prefab's own cloud field points back to the prefab.
		cloud.GetComponent<GenerateClouds>().cloud = cloud;
	}

	static void TryAgainButton(string name, int btnType, float x, float y, GameObject parent)
	{
		Box(name, x, y, 1.6f, 0.8f, parent).AddComponent<TryAgain>().btnType = btnType;
	}
}
