/*
 * Plays the fly scene through Game: the mosquito flaps through gaps for coins and crashes into a
 * pipe with the best score kept, pause holds the game, and the end screens rate, replay, go home,
 * count customers and unlock a flavour.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MosquitoTests
{
	// Taps whenever the mosquito is below the gap ahead of it, until it has flown through the given number of gaps.
	static string FlyThrough(int gaps)
	{
		string output = "";
		while (AppController.Flyscore < gaps)
		{
			// Aims at the nearest Gap right of x -3.8 and taps while the mosquito is more than 0.4
			// below it, else waits 0.05 seconds; with a gap at y 1 it taps below 0.6, with none
			// below 0.
			var gap = Engine.Objects.Where(g => g.name == "Gap" && g.transform.position.x > -3.8f).OrderBy(g => g.transform.position.x).FirstOrDefault();
			output += Game.Play(GameObject.Find("Mosquito").transform.position.y < (gap == null ? 0 : gap.transform.position.y - 0.4f) ? "tap Mosquito" : "wait 0.05");
		}
		return output;
	}

	/// <summary>
	/// Starts a run, sets its score to runScore and waits 6 seconds untapped so the mosquito
	/// crashes.
	/// </summary>
	static string Crash(int runScore = 0)
	{
		Game.Play("tap Tutorial");
		AppController.Cscore = runScore;
		return Game.Play("wait 6");
	}

	[Fact]
	public void MosquitoFlapsThroughGapsAndCrashesIntoAPipeKeepingTheBestScore()
	{
		Game.Start("fly");
		Assert.DoesNotContain("Exception", Game.Play("wait 0.5"));
		Assert.Contains("+ Mosquito", Game.Play("tap Tutorial", "wait 1.5"));
		Assert.Equal(-2, GameObject.Find("Mosquito").transform.position.y);
		string flight = FlyThrough(2);
		Assert.Equal(2, Regex.Matches(flight, "play Coin").Count);
		Assert.Contains("+ RunScore/Ones/2", flight);
		string end = Game.Play("wait 6");
		Assert.Contains("play CrashSound", end);
		Assert.Contains("+ DeadMosquito", end);
		Assert.Contains("+ GameOver/Best/Ones/2", end);
		Assert.Equal(-3, GameObject.Find("DeadMosquito").transform.position.y);
		Assert.False(Engine.Objects.Single(g => g.name == "Bushes").GetComponent<Animator>().speed > 0);
		// Retry reloads level 3 with the run score at 0, while the best of 2 stays shown and
		// stored as HighScore.
		string again = Game.Play("tap Retry", "tap Tutorial", "wait 8");
		Assert.Contains("level 3", again);
		Assert.Contains("+ RunScore/Ones/0", again);
		Assert.Contains("+ GameOver/Best/Ones/2", again);
		Assert.Equal(2, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void PauseStopsTheGameUntilResumeAndItsMenuLeavesOrQuits()
	{
		Game.Start("fly");
		Assert.Contains("+ PauseMenu", Game.Play("tap Tutorial", "tap Pause"));
		// Pause sets IsGameOver and hides the mosquito, so taps and time print nothing until
		// Resume.
		Assert.True(AppController.IsGameOver);
		Assert.Null(GameObject.Find("Mosquito"));
		Assert.Equal("", Game.Play("tap 100 600", "wait 1"));
		Assert.Contains("+ Mosquito", Game.Play("tap Resume"));
		Assert.False(AppController.IsGameOver);
		Assert.Contains("level 1", Game.Play("tap Pause", "tap Home"));
		Game.Start("fly");
		Assert.Contains("quit", Game.Play("tap Tutorial", "tap Pause", "tap Quit"));
	}

	[Fact]
	public void EndScreensRateGoHomeAndCongratulationsUnlockTheFlavour()
	{
		Game.Start("fly");
		// Run scores 29 and 30 sit either side of Congrates, and a tap on empty screen prints
		// nothing.
		Assert.Contains("+ GameOver", Crash(29));
		Assert.Equal("", Game.Play("tap 640 100"));
		Assert.Contains("open market://details?id=FlyFlap", Game.Play("tap Rate"));
		Assert.Contains("level 1", Game.Play("tap Home"));

		Game.Start("fly", () => AppController.SelectedFlavorIndex = 5);
		string won = Crash(30);
		Assert.Contains("+ Congrates", won);
		Assert.DoesNotContain("GameOver", won);
		Assert.Equal("play ClickObj\n", Game.Play("tap Replay"));
		// Replay only clicks, and 3 seconds later level 2 loads with key 5 holding b.
		Assert.Contains("level 2", Game.Play("wait 3"));
		Assert.Equal("b", PlayerPrefs.GetString("5"));
	}

	[Fact]
	public void NextCountsACustomerOrEndsThePlayForFeed()
	{
		Game.Start("fly");
		Crash(30);
		Assert.Contains("level 2", Game.Play("tap Next"));
		// Next counts a customer, but with PlayForFeed it counts none and clears the flag.
		Assert.Equal(1, AppController.CustomerDone);
		Game.Start("fly", () => AppController.PlayForFeed = true);
		Crash(30);
		Game.Play("tap Next");
		Assert.Equal(0, AppController.CustomerDone);
		Assert.False(AppController.PlayForFeed);
	}

	[Fact]
	public void TheBackgroundChangesColourAndPipesAndCloudsThatLeaveItAreDestroyed()
	{
		Game.Start("fly");
		Game.Play("tap Tutorial");
		// With the mosquito off nothing crashes; after 12 seconds some pipe tops are gone while
		// gaps remain, and no enemy or cloud is left of x -7.5.
		GameObject.Find("Mosquito").SetActive(false);
		string output = Game.Play("wait 12");
		Assert.True(Engine.Objects.Count(g => g.name == "PipeTop") < Engine.Objects.Count(g => g.name == "Gap"));
		Assert.Contains("- Cloud\n", output);
		Assert.All(Engine.Objects.Where(g => g.tag == "enemy" || g.tag == "clouds"), g => Assert.True(g.transform.position.x > -7.5f));
		Game.Play("wait 8.5");
		Assert.Equal(100, GameObject.Find("Background").GetComponent<SpriteRenderer>().color.r);
	}
}
