/*
 * Plays the monkey levels through Game: a round starts after a tutorial, a skip or an intro, a
 * tapped monkey scores, a monkey left alone eats a banana and costs a life, and lives or the timer
 * end the round in GameOver or Congrates.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MonkeyTests
{
	/// <summary>
	/// The active objects whose names start with Monkey, other than MonkeyObj, are taken as the
	/// climbing monkeys.
	/// </summary>
	static GameObject[] Climbing()
	{
		return Engine.Objects.Where(g => g.name.StartsWith("Monkey") && g.name != "MonkeyObj" && g.activeInHierarchy).ToArray();
	}

	/// <summary>
	/// Waits in half-second steps until GameOver or Congrates shows, and never returns if neither
	/// does.
	/// </summary>
	static string WaitForTheEnd()
	{
		string output = "";
		while (!output.Contains("+ GameOver") && !output.Contains("+ Congrates"))
			output += Game.Play("wait 0.5");
		return output;
	}

	[Fact]
	public void TheTutorialsEndSkipOrTheLevelIntroStartsARoundWithOneMonkey()
	{
		// Each pair is a scene and the command that starts its round; the setup values show a
		// round resetting life to 3 and score to 0, and TotalScore only in monkey1.
		foreach (var (scene, start) in new[] { ("monkey1", "wait 5"), ("monkey1", "tap Skip"), ("monkey2", "wait 2"), ("monkey3", "wait 0.1") })
		{
			Game.Start(scene, () =>
			{
				AppController.life = 0;
				AppController.score = 9;
				AppController.TotalScore = 7;
			});
			string started = Game.Play("wait 0.1", start);
			Assert.Single(Climbing());
			Assert.Contains("Texts/Timer: \"00 : 5", started);
			Assert.Equal(start == "tap Skip", started.Contains("play Skip"));
			Assert.Equal(3, AppController.life);
			Assert.Equal(0, AppController.score);
			Assert.Equal(scene == "monkey1" ? 0 : 7, AppController.TotalScore);
		}
	}

	[Fact]
	public void ACaughtMonkeyScoresAndOneLeftAloneEatsItsBananaUntilTheLivesEnd()
	{
		Game.Start("monkey1");
		Game.Play("wait 5", "tap 100 100");
		Assert.Equal(0, AppController.score);
		string caught = Game.Play("tap " + Climbing()[0].name);
		Assert.Contains("Texts/Score: \"1\"", caught);
		Assert.Contains("+ MonkeyObj/Caught", caught);
		Assert.Empty(Climbing());
		// After 1 second a new monkey climbs, and left alone for 5 seconds it eats and takes
		// Life1.
		Game.Play("wait 1");
		Assert.Single(Climbing());
		string eaten = Game.Play("wait 5");
		Assert.Contains("play Eat", eaten);
		Assert.Contains("- Life1", eaten);
		Assert.Equal(2, AppController.life);
		Assert.Contains("+ GameOver", WaitForTheEnd());
		Game.Play("wait 0.5");
		Assert.Empty(Climbing());
		Assert.Equal(1, AppController.TotalScore);
	}

	[Fact]
	public void LivesEndTheRoundInCongratulationsFrom25WhichUnlockTheFlavour()
	{
		// Scores 24 and 25 test the border: from 25 the round ends in Congrates, the total shows
		// 10 plus the score, and 3 seconds later level 2 loads with key 4 holding b.
		foreach (int score in new[] { 24, 25 })
		{
			Game.Start("monkey2", () =>
			{
				AppController.TotalScore = 10;
				AppController.SelectedFlavorIndex = 4;
			});
			Game.Play("wait 2");
			AppController.score = score;
			string end = WaitForTheEnd();
			Assert.Equal(score >= 25, end.Contains("+ Congrates"));
			Assert.Equal(score < 25, end.Contains("+ GameOver"));
			Assert.Contains("Total: \"" + (10 + score) + "\"", end);
		}
		Assert.Contains("level 2", Game.Play("wait 3"));
		Assert.Equal("b", PlayerPrefs.GetString("4"));
	}

	[Fact]
	public void TheTimerEndsTheRoundByTheLevelsLimitAddingTheScoreOnce()
	{
		foreach (var (scene, limit) in new[] { ("monkey1", 20), ("monkey2", 30), ("monkey3", 40) })
			foreach (int score in new[] { limit - 1, limit })
			{
				Game.Start(scene);
				Game.Play("wait 5");
				// Hiding the bananas keeps lives from running out, so the timer ends the round;
				// each limit is tried one below and at itself.
				foreach (var banana in Engine.Objects.Where(g => g.name.StartsWith("Banana")).ToList())
					banana.SetActive(false);
				AppController.score = score;
				Game.Play("wait 48");
				Assert.Equal(0.92f, Climbing().Single().GetComponent<Animator>().speed);
				string end = WaitForTheEnd();
				Assert.Equal(score >= limit, end.Contains("+ Congrates"));
				Assert.Equal(score < limit, end.Contains("+ GameOver"));
				// TotalScore gains the score once, and only when the limit is reached.
				Assert.Equal(score >= limit ? score : 0, AppController.TotalScore);
			}
	}

	[Fact]
	public void ScoreScreenLogsRatesRetriesClosesAndGoesHome()
	{
		Game.Start("monkey1");
		Assert.Contains("GameOver/ScorePanel/Total: \"0\"", Game.Play("wait 5") + WaitForTheEnd());
		Assert.Contains("ScoreBoard", Game.Play("tap Board"));
		Assert.Contains("open market://details?id=com.PrivoVio.BananaBanana", Game.Play("tap Rate"));
		// Retry shows monkey1 is level 5, and Home later goes back to level 1.
		Assert.Contains("level 5", Game.Play("tap Retry"));
		Game.Play("wait 5");
		WaitForTheEnd();
		Assert.Contains("- GameOver/ScorePanel", Game.Play("tap Close"));
		Game.Start("monkey1");
		Game.Play("wait 5");
		WaitForTheEnd();
		Assert.Contains("level 1", Game.Play("tap Home"));
	}
}
