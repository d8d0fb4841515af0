/*
 * Checks the gameplay rules one scenario per test. Each test starts from the state Play.Run
 * resets, feeds input as swipes, raw touches, clicks or taps, and steps frames with Program.Wait.
 * It then asserts on the runner's position, static flags, HUD text or saved prefs. These tests
 * share static state, so Play.cs turns off parallel test runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules that play rests on.</summary>
public class RuleTests
{
	[Fact]
	public void NoSwipeStepsPastTheOuterLanes()
	{
		Play.Run();
		// Each pair is a swipe and the x the runner must have after it. From the middle lane, a
		// second left or a third right leaves x at the outer lane.
		foreach (var step in new[] { ("left", -3.5f), ("left", -3.5f), ("right", 0f), ("right", 3.5f), ("right", 3.5f) }) {
			Program.Swipe(step.Item1);
			Program.Wait(10);
			Assert.Equal(step.Item2, Play.At.x, 3);
		}
	}

	[Fact]
	public void ASwipeShorterThanTheMinimumDoesNothing()
	{
		Play.Run();
		// The first gesture reaches 40 pixels left but ends only 25 from where it began, and the
		// test expects no lane change. So a gesture is judged from its Began point to its Ended
		// point, not by how far it went on the way.
		Play.Touch(400, 240, TouchPhase.Began);
		Play.Touch(360, 240, TouchPhase.Moved);
		Play.Touch(375, 240, TouchPhase.Ended);
		Play.Touch(400, 240, TouchPhase.Began);
		Play.Touch(400, 200, TouchPhase.Moved);
		Program.Wait(10);
		Assert.Equal(0f, Play.At.x);
		Assert.False(GestureDetection.hitting);
		Play.Touch(360, 240, TouchPhase.Ended);
		Program.Wait(10);
		Assert.Equal(-3.5f, Play.At.x, 3);
	}

	[Fact]
	public void AKilledEnemyEndsNothingWhenTouchedAgain()
	{
		Play.Run();
		GameObject dog = Play.Spawn(Play.Spawner.BuildDog, 5);
		Program.Swipe("down");
		Program.Wait(40);
		Assert.False(Play.Playing("attack", "Rooster"));
		// Putting the dead dog back in front of the runner must not end the run.
		dog.transform.position = Play.At + new Vector3(0, 0, 3);
		Program.Wait(10);
		Assert.True(PONMenu.playing);
	}

	[Fact]
	public void ACoinCountsOnceHoweverOftenItIsTouched()
	{
		Play.Run();
		GameObject coin = Play.Spawn(Play.Spawner.BuildCoin, 3);
		Program.Wait(20);
		coin.transform.position = Play.At + new Vector3(0, 0, 3);
		Program.Wait(20);
		Assert.Equal(1, UpdaterScript.coincount);
		Assert.Equal("Coin:1", Play.Spawner.PlayingCoin.text);
	}

	[Fact]
	public void TheBestScoreRisesOnlyOnAHigherScoreWhileCoinsAddUp()
	{
		Play.Run();
		// Each tuple is the score, the coins, then the expected best score and coin total. A 50
		// after a 100 keeps the best at 100, while the coin total goes 3, 5, then 5.
		foreach (var run in new[] { (100, 3, 100, 3), (50, 2, 100, 5), (150, 0, 150, 5) }) {
			UpdaterScript.score = run.Item1;
			UpdaterScript.coincount = run.Item2;
			Program.Click("Pause");
			Program.Click("PauseHome");
			Program.Wait(1);
			Program.Click("Tap");
			Assert.Equal(run.Item1, PlayerPrefs.GetInt("This_Score"));
			Assert.Equal(run.Item3, PlayerPrefs.GetInt("High_Score"));
			Assert.Equal(run.Item4, PlayerPrefs.GetInt("Total_Coin"));
		}
	}

	[Fact]
	public void OneFrameSignalsEndAfterTheirFrame()
	{
		Play.Run();
		GameObject trap = Play.Spawn(Play.Spawner.BuildTrap, 30, 3.5f);
		Program.Wait(1);
		Program.Click("Pause");
		Program.Click("PauseHome");
		Program.Click("Tap");
		Assert.DoesNotContain(trap, Engine.Objects);
		Assert.True(PONMenu.playing);
		trap = Play.Spawn(Play.Spawner.BuildTrap, 30, 3.5f);
		GameObject agent = Play.Spawn(Play.Spawner.BuildMan2, 30, -3.5f);
		Program.Wait(2);
		Assert.Contains(trap, Engine.Objects);
		Assert.Contains(agent, Engine.Objects);
		Assert.True(PONMenu.playing && !PONMenu.home);
	}

	[Fact]
	public void TheTouchPauseFreezesTheRunUntilTouchedAgain()
	{
		Play.Run();
		Program.Swipe("left");
		Program.Tap("pause");
		Assert.Equal("Resume", Play.Part<TextMesh>("pause").text);
		Vector3 frozen = Play.At;
		Program.Wait(30);
		Assert.Equal(frozen, Play.At);
		Program.Tap("pause");
		Assert.Equal("Pause", Play.Part<TextMesh>("pause").text);
		Program.Wait(30);
		Assert.True(Play.At.z > frozen.z + 9);
		Assert.Equal(-3.5f, Play.At.x, 3);
	}
}
