/*
 * Checks the splash scenes' timed move to level 1 and the menu's music, camera aspect and
 * back-button quit, each from a fresh Game start.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void SplashesOpenTheMenuAfterTheirWait()
	{
		Game.Start("splash");
		Assert.DoesNotContain("level 1", Game.Play("wait 6.9"));
		Assert.Contains("level 1", Game.Play("wait 0.2"));
		Game.Start("flysplash");
		Assert.DoesNotContain("level 1", Game.Play("wait 2.9"));
		Assert.Contains("level 1", Game.Play("wait 0.2"));
	}

	[Fact]
	public void MenuPlaysMusicSetsTheCameraAndQuitsOnBackTwiceInAnyLevel()
	{
		Assert.Contains("play Music", Game.Start("menu", () => Screen.width = 1024));
		Game.Play("wait 0.1");
		Assert.Equal(16 / 9f, Camera.main.aspect, 3);
		Application.LoadLevel(0);
		Assert.Contains("quit", Game.Play("wait 0.1", "back", "back"));
	}

	[Fact]
	public void MenuIsSilentWithSoundOffAndOneBackPressLapses()
	{
		Assert.DoesNotContain("play", Game.Start("menu", () => AppController.isSound = false));
		// A single back press lapses, so a second press 2 seconds later does not quit.
		Assert.DoesNotContain("quit", Game.Play("back", "wait 2", "back"));
	}
}
