/*
 * Drives the doctor scene through Game with drag and wait commands, checking that each tool works
 * only in its turn and on its spot, that the whole treatment runs to the thermometer, and that
 * AppController's shared sounds, screen conversions and random pick behave.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DoctorTests
{
	/// <summary>
	/// Presses a touch on the tool for one frame, notes whether an active object named after the
	/// tool plus Hint exists, then releases it in a second frame so the tool is not left held.
	/// </summary>
	static bool HintWhileHeld(string tool)
	{
		var touch = new Touch { position = Camera.main.WorldToScreenPoint(GameObject.Find(tool).transform.position), phase = TouchPhase.Began };
		Engine.Queue(false, touch);
		Engine.Frame();
		bool shown = GameObject.Find(tool + "Hint") != null;
		touch.phase = TouchPhase.Ended;
		Engine.Queue(false, touch);
		Engine.Frame();
		return shown;
	}

	[Fact]
	public void TheWholeTreatmentRunsToolByToolToTheThermometersEnd()
	{
		Game.Start("doctor");
		Game.Play("drag Clipper Thorn", "wait 1.5");
		Assert.True(GameObject.Find("Bandage").GetComponent<Collider2D>().enabled);
		Assert.Equal(1, GameObject.Find("Bandage").GetComponent<Animator>().GetFloat("IdleToPop"));
		string treatment = Game.Play("drag Bandage Wound1", "drag Bandage Wound2", "drag Bandage Wound3",
			"drag Tube Spot1", "wait 1.5", "drag Tube Spot2", "wait 1.5", "drag Tube Spot3", "wait 1.5",
			"drag StethoScope Chest", "wait 2.5", "drag Injection Arm", "wait 1.5", "drag BloodPressure Arm", "wait 1.5",
			"drag EyeDroper EyeLeft", "wait 1.5", "drag EyeDroper EyeRight", "wait 1.5", "drag ThermoMeter Mouth", "wait 1.5");
		Assert.Contains("play HeartBeat", treatment);
		Assert.Contains("+ Done", treatment);
		// The full order leaves 13 counted animations and NextObject at 6, and level 8 then runs
		// 0.1 seconds without an exception.
		Assert.Equal(13, GameController.AnimsCount);
		Assert.Equal(6, GameController.NextObject);
		Application.LoadLevel(8);
		Assert.DoesNotContain("Exception", Game.Play("wait 0.1"));
	}

	[Fact]
	public void AToolOutOfTurnOrOffItsPlaceGoesBackAndChangesNothing()
	{
		Game.Start("doctor", () => AppController.isMusic = false);
		Assert.Equal("", Game.Play("drag Bandage Wound1", "drag StethoScope Chest"));
		Game.Play("drag Clipper Mouth");
		// A tool dropped on a wrong spot returns to (-5.25, -3), leaving the thorn and the count
		// untouched.
		Assert.Equal(new Vector2(-5.25f, -3), (Vector2)GameObject.Find("Clipper").transform.position);
		Assert.NotNull(GameObject.Find("Thorn"));
		Assert.Equal(0, GameController.AnimsCount);
		Assert.True(HintWhileHeld("Clipper"));
		// The hint shows only while the clipper is held, and no longer once the thorn is clipped.
		Assert.Null(GameObject.Find("ClipperHint"));
		Game.Play("drag Clipper Thorn", "wait 1.5");
		Assert.False(HintWhileHeld("Clipper"));
		Engine.Objects.Single(g => g.name == "HeartBeat").SendMessage("StartSound");
		Assert.Equal("", Game.Play());
	}

	[Fact]
	public void SharedSoundsPlayTheScenesObjectsAndSizesConvertForTheScreen()
	{
		Game.Start("doctor", () =>
		{
			Screen.width = 1024;
			Screen.height = 768;
		});
		AppController.ClickSound();
		AppController.EatSound();
		Assert.Equal("play ClickObj\nplay EatSound\n", Game.Play());
		// On a 1024 by 768 screen getM maps 1280 to 1024 and 720 to 768, getR undoes getM, and
		// getRWidth(512) is 640.
		Assert.Equal(1024, AppController.getMWidth(1280), 3);
		Assert.Equal(768, AppController.getMHeight(720), 3);
		Assert.Equal(300, AppController.getRWidth(AppController.getMWidth(300)), 3);
		Assert.Equal(200, AppController.getRHeight(AppController.getMHeight(200)), 3);
		Assert.Equal(640, AppController.getRWidth(512), 3);
		var picked = Enumerable.Range(0, 100).Select(i =>
		{
			AppController.generateRandom();
			return AppController.Monkeyrand;
		});
		// A hundred draws give Monkeyrand exactly the values 0, 1 and 2.
		Assert.Equal(new[] { 0, 1, 2 }, picked.Distinct().OrderBy(m => m));
	}
}
