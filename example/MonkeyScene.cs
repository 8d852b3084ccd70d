/*
 * Builds one of three monkey levels, and the level decides what exists and what starts active. At
 * level 3 the Texts, Timer and MonkeyObj start active and MonkeyObj carries the intro clip itself.
 * Level 1 adds a Tutorial with HowToPlay and a Skip button, and level 2 adds a LevelIntro with
 * levelStart. The three monkeys, their caught images, the lives, the bananas and the eat sounds
 * are built in parallel arrays, and every monkey's components receive the whole arrays.
 */
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	static void Monkeys(int level)
	{
		Common();
		var music = Sound("Music");
		music.playOnAwake = true;
		// Music starts inactive only at level 2; since it plays on awake, a later activation plays
		// it.
		music.gameObject.SetActive(level != 2);
		var texts = Make("Texts", 0, 0, null, level == 3);
		var score = Make("Score", -5, 3.2f, texts);
		score.AddComponent<Text>();
		score.AddComponent<Scoring>();
		var timerObject = Make("Timer", 5, 3.2f, texts, level == 3);
		timerObject.AddComponent<Text>();
		timerObject.AddComponent<AudioSource>();
		var timer = timerObject.AddComponent<Timer>();
		timer.lvlNumber = level;
		timer.i = texts;
		timer.sound = music.gameObject;
		var monkeyObj = timer.MonkeyObj = Make("MonkeyObj", 0, 0, null, level == 3);
		timer.gameOver = Make("GameOver", 0, 0, null, false);
		timer.congrates = Make("Congrates", 0, 0, null, false);
		// The congrats clip lasts 3 s and sends NextLevel at its end.
		timer.congrates.AddComponent<Animator>().clip = new AnimationClip(3, false, (3f, "NextLevel"));
		timer.congrates.AddComponent<congrates>().sound = music.gameObject;

		string[] sides = { "Left", "Mid", "Right" };
		GameObject[] lives = new GameObject[3], bananas = new GameObject[3], eat = new GameObject[3], monkeys = new GameObject[3], caught = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// Lives sit at x -6, -5.4 and -4.8.
			lives[i] = Make("Life" + (i + 1), 0.6f * i - 6, 2.6f);
			// The bananas at x -4, 0 and 4 line up with the monkeys and caught images below them.
			bananas[i] = Make("Banana" + sides[i], 4 * i - 4, 2.5f);
			eat[i] = Sound("Eat" + sides[i]).gameObject;
			eat[i].GetComponent<AudioSource>().playOnAwake = true;
			// Each eat sound plays on awake but starts inactive, so it plays each time it is
			// switched on.
			eat[i].SetActive(false);
			monkeys[i] = Box("Monkey" + sides[i], 4 * i - 4, -1, 1.5f, 2, monkeyObj, false);
			caught[i] = Make("Caught" + sides[i], 4 * i - 4, -1, monkeyObj, false);
		}
		// This is a second loop because each monkey reads caught[1] and caught[2] directly, and
		// those are only filled once the first loop has finished.
		for (int i = 0; i < 3; i++)
		{
			monkeys[i].AddComponent<AudioSource>();
			// EndGame fires when the clip starts and AnimEnd at 3 s.
			monkeys[i].AddComponent<Animator>().clip = new AnimationClip(3, false, (0f, "EndGame"), (3f, "AnimEnd"));
			var hit = monkeys[i].AddComponent<MonkeyHit>();
			hit.btnType = 1;
			hit.Monkey = monkeys;
			hit.catchedLeft = caught[0];
			hit.catchedMid = caught[1];
			hit.catchedRight = caught[2];
			monkeys[i].AddComponent<startanim>().Monkey = monkeys[i];
			var end = monkeys[i].AddComponent<endAnim>();
			end.life = lives;
			end.Monkey = monkeys;
			end.gameOver = timer.gameOver;
			end.Timer = timerObject;
			end.bananaLeft = bananas[0];
			end.bananaMid = bananas[1];
			end.bananaRight = bananas[2];
			end.fx = eat;
			end.sound = music.gameObject;
			end.Congrates = timer.congrates;
			caught[i].AddComponent<Animator>().clip = new AnimationClip(1, false, (1f, "hideDroppedMonkey"));
			var drop = caught[i].AddComponent<dropingMonkeyAnim>();
			drop.catchedLeft = caught[0];
			drop.catchedMid = caught[1];
			drop.catchedRight = caught[2];
			drop.Monkey = monkeys;
		}

		var panel = Make("ScorePanel", 0, 0, timer.gameOver);
		ScoreBoard(panel);
		ScoreBoard(timer.congrates);
		string[] items = { "Home", "Board", "Rate" };
		for (int i = 0; i < 3; i++)
			Box(items[i], 3 * i - 3, -1, 1.6f, 0.8f, panel).AddComponent<ScoreScreenItems>().btnType = i + 1;
		Box("Retry", -1.5f, -2.5f, 1.6f, 0.8f, panel).AddComponent<tryAgain>().btnType = 1;
		// Retry and Close share tryAgain and differ by btnType; only Close is given the panel in
		// ScoreObj.
		var close = Box("Close", 1.5f, -2.5f, 1.6f, 0.8f, panel).AddComponent<tryAgain>();
		close.btnType = 2;
		close.ScoreObj = panel;

		var intro = level == 3 ? monkeyObj : Make(level == 1 ? "Tutorial" : "LevelIntro");
		// Level 3 gets a 1 s clip with only startGame at 0. Level 1 gets 5 s and level 2 gets 2 s,
		// each with startGame at 0 and gameStart at the end.
		intro.AddComponent<Animator>().clip = level == 3 ? new AnimationClip(1, false, (0f, "startGame")) : new AnimationClip(level == 1 ? 5 : 2, false, (0f, "startGame"), (level == 1 ? 5f : 2f, "gameStart"));
		var reset = intro.AddComponent<Reset>();
		reset.fx = eat;
		reset.lvlNumber = level;
		if (level == 1)
		{
			var howToPlay = intro.AddComponent<HowToPlay>();
			howToPlay.tutorial = intro;
			howToPlay.MonkeyObj = monkeyObj;
			howToPlay.texts = texts;
			howToPlay.Timer = timerObject;
			howToPlay.Monkey = monkeys;
			// The Skip box is stored in howToPlay.skip, and its skip component gets the same scene
			// references as HowToPlay, plus the music.
			var skip = (howToPlay.skip = Box("Skip", 5.5f, -3, 1.6f, 0.8f)).AddComponent<skip>();
			skip.gameObject.AddComponent<AudioSource>();
			skip.btnType = 1;
			skip.tutorial = intro;
			skip.texts = texts;
			skip.MonkeyObj = monkeyObj;
			skip.m = skip.gameObject;
			skip.Timer = timerObject;
			skip.sound = music.gameObject;
			skip.Monkey = monkeys;
		}
		else if (level == 2)
		{
			var start = intro.AddComponent<levelStart>();
			start.tutorial = intro;
			start.MonkeyObj = monkeyObj;
			start.texts = texts;
			start.Timer = timerObject;
			start.SOund = music.gameObject;
			start.Monkey = monkeys;
		}
		else
			monkeyObj.AddComponent<randomMonkey>().Monkey = monkeys;
	}

	static void ScoreBoard(GameObject parent)
	{
		// Called once for the score panel and once for Congrates, so each gets its own Total.
		var total = Make("Total", 0, 1, parent);
		total.AddComponent<GUIText>();
		total.AddComponent<ScoreOnBoard>();
	}
}
