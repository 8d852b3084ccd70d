/*
 * Checks the pets screen and the runner through Game: the pet shown for each FlavorID, the
 * slider's Next, the held start, jumps only from the ground, the hurdle speed steps and the 250
 * border for Congrates.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RunnerTests
{
	[Fact]
	public void PetDetailsShowTheOrderedPetAndNextPlaysTheSlider()
	{
		// Each FlavorID shows its pet and that pet's background, and SelectedFlavorIndex stays -1
		// except for 35.
		foreach (var (id, pet) in new[] { (7, "Fish"), (14, "Cat"), (15, "Dog"), (34, "Bird"), (35, "Doctor") })
		{
			Game.Start("pets", () => AppController.FlavorID = id);
			Assert.Equal("+ " + pet + "\n+ " + pet + "Bg\n", Game.Play("wait 0.1"));
			Assert.Equal(id == 35 ? 35 : -1, AppController.SelectedFlavorIndex);
		}
		var slider = GameObject.Find("Slider").GetComponent<Animator>();
		// A tap off Next leaves the slider stopped, and with music off Next plays no click.
		Assert.Equal("", Game.Play("tap 100 100"));
		Assert.Equal(0, slider.speed);
		Assert.Equal("play ClickObj\n", Game.Play("tap Next"));
		Assert.Equal(1, slider.speed);
		Game.Start("pets", () => AppController.isMusic = false);
		Game.Play("wait 0.1");
		Assert.Equal("", Game.Play("tap Next"));
	}

	[Fact]
	public void RunnerWaitsForStartThenRunsUntilAHurdleStopsIt()
	{
		Game.Start("runner");
		Game.Play("wait 1");
		// The run is held at timeScale 0 with no hurdles until Start is tapped.
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain(Engine.Objects, g => g.tag == "enemy");
		Game.Play("tap Start", "wait 1.5");
		Assert.True(UIDistance.Distance > 0);
		string run = Game.Play("wait 4");
		Assert.Contains("+ Hurdle", run);
		Assert.Contains("+ GameOver", run);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("level 4", Game.Play("tap Retry"));
	}

	[Fact]
	public void JumpIsRefusedInTheAirUntilTheRunnerLands()
	{
		Game.Start("runner");
		Game.Play("tap Start", "wait 1");
		int distance = UIDistance.Distance;
		// The second tap, 0.1 seconds after the first, comes in the air and adds nothing to
		// Distance.
		Game.Play("tap Player", "wait 0.1", "tap Player");
		Assert.Equal(distance + 1, UIDistance.Distance);
		Assert.False(Jump.IsGrounded);
		Game.Play("wait 1");
		Assert.True(Jump.IsGrounded);
		distance = UIDistance.Distance;
		Game.Play("tap Player");
		Assert.Equal(distance + 1, UIDistance.Distance);
	}

	[Fact]
	public void HurdlesComeFasterPast100And200()
	{
		Game.Start("runner");
		Game.Play("tap Start", "wait 1");
		var hurdle = Engine.Objects.First(g => g.tag == "enemy");
		foreach (var (distance, speed) in new[] { (100, 3f), (101, 4f), (200, 4f), (201, 5f) })
		{
			UIDistance.Distance = distance;
			float x = hurdle.transform.position.x;
			Game.Play("wait 0.02");
			// The shift in x times 60 reads as units per second for one 1/60-second frame: 3 up to
			// 100, 4 above 100, 5 above 200.
			Assert.Equal(speed, (x - hurdle.transform.position.x) * 60, 2);
		}
	}

	[Fact]
	public void AHitFrom250OnCongratulatesAndUnlocksTheFlavour()
	{
		// Distance 249 ends in GameOver and 250 in Congrates, after which level 2 loads with key 9
		// holding b.
		foreach (int distance in new[] { 249, 250 })
		{
			Game.Start("runner", () => AppController.SelectedFlavorIndex = 9);
			Game.Play("tap Start", "wait 1");
			GameObject.Find("Player").GetComponent<Animator>().speed = 0;
			UIDistance.Distance = distance;
			string end = Game.Play("wait 4");
			Assert.Equal(distance < 250, end.Contains("+ GameOver"));
			Assert.Equal(distance >= 250, end.Contains("+ Congrates"));
		}
		Assert.Contains("level 2", Game.Play("wait 3"));
		Assert.Equal("b", PlayerPrefs.GetString("9"));
	}
}
