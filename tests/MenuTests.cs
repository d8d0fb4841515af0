/*
 * Tests that drive the game's menus and levels end to end. Each test starts from Play.Run or
 * Play.Open, gives input through Program's Click, Tap, Key, Swipe and Wait, and then checks
 * several things. These are the static flags of PONMenu and UpdaterScript, the saved PlayerPrefs,
 * Engine.Level, which objects are active, and the lines printed for sounds. AssertHome gathers the
 * checks that several paths share for reaching the home screen.
 */
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Pause, home, replay, the menu and the other levels, and the looks.</summary>
public class MenuTests
{
	[Fact]
	public void PauseFreezesTheRunAndResumeGoesOn()
	{
		Play.Run();
		Program.Click("Pause");
		// A time scale of 0 is what freezes the run, so the runner's z must not change during the
		// 30-frame wait that follows.
		Assert.Equal(0, Time.timeScale);
		Assert.True(Play.Named("PauseScreen").activeInHierarchy);
		Assert.False(Play.Named("Pause").activeInHierarchy);
		Assert.Equal(1, Play.Printed("sound: click"));
		float z = Play.At.z;
		Program.Wait(30);
		Assert.Equal(z, Play.At.z);
		Program.Click("Resume");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Named("PauseScreen").activeInHierarchy);
		Program.Wait(30);
		// After Resume the same 30-frame wait must carry the runner more than 9 units further
		// along z.
		Assert.True(Play.At.z > z + 9);
	}

	static void AssertHome()
	{
		// Home means home is set while playing and first are both clear, with the menu shown and
		// both in-game panels hidden.
		Assert.True(PONMenu.home && !PONMenu.playing && !PONMenu.first);
		Assert.True(Play.Named("menu").activeInHierarchy);
		Assert.False(Play.Named("GameOver").activeInHierarchy || Play.Named("GamePlaying").activeInHierarchy);
	}

	[Fact]
	public void HomeGoesToTheMenuAndBackQuitsFromThere()
	{
		Play.Run();
		// Lets the run end on its own, failing if the GameOver panel has not appeared within the
		// 900 given.
		Assert.True(Play.Until(() => Play.Named("GameOver").activeInHierarchy, 900));
		Program.Click("Home");
		AssertHome();
		Program.Click("Tap");
		Program.Click("Pause");
		Program.Click("PauseHome");
		AssertHome();
		Assert.Equal(1, Time.timeScale);
		Program.Click("Tap");
		Program.Key(KeyCode.Escape);
		// Escape during a run must not quit; only Escape from the home screen does.
		Assert.False(Application.quitRequested);
		Program.Tap("homeButton");
		AssertHome();
		Program.Key(KeyCode.Escape);
		Assert.True(Application.quitRequested);

		Play.Open("GameOver");
		// On the GameOver level, Escape loads the Menu level instead of quitting.
		Program.Key(KeyCode.Escape);
		Assert.Equal("Menu", Engine.Level);
	}

	[Fact]
	public void ReplaySavesTheRunAndStartsAgain()
	{
		Play.Run(12);
		Program.Swipe("right");
		Assert.True(Play.Until(() => !PONMenu.playing, 900));
		int score = UpdaterScript.score;
		Program.Wait(1);
		Program.Click("Replay");
		Assert.Equal(score, PlayerPrefs.GetInt("This_Score"));
		Assert.Equal(score, PlayerPrefs.GetInt("High_Score"));
		// The swiped run picked up exactly one coin, so both the run's coin score and the total
		// are 1 while the live counter is back to 0.
		Assert.Equal(1, PlayerPrefs.GetInt("This_Coin_Score"));
		Assert.Equal(1, PlayerPrefs.GetInt("Total_Coin"));
		Assert.Equal(0, UpdaterScript.coincount);
		Assert.Equal(0f, Play.At.x);
		// Replay puts the runner back at x 0 and z near 2/3, checked to two decimals.
		Assert.Equal(2 / 3f, Play.At.z, 2);
		Assert.True(PONMenu.playing && PONMenu.first && Play.Named("GamePlaying").activeInHierarchy);

		Program.Wait(60);
		score = UpdaterScript.score;
		Program.Tap("playButton");
		// The score keeps rising between reading it and the tap, so the saved score may be up to
		// 16 higher.
		Assert.InRange(PlayerPrefs.GetInt("This_Score"), score, score + 16);
		Assert.Equal(0, PlayerPrefs.GetInt("This_Coin_Score"));
		Assert.Equal("0", Play.Part<GUIText>("goScore").text);
		Assert.True(Play.At.z < 1);
		Assert.True(PONMenu.playing);
	}

	[Fact]
	public void TheMenuShowsTheBestScoreAndTotalCoins()
	{
		Play.Open();
		PlayerPrefs.SetInt("High_Score", 120);
		PlayerPrefs.SetInt("Total_Coin", 7);
		Engine.Open("Menu");
		Program.Wait(1);
		// Values saved before the Menu level opens show up after one frame.
		Assert.Equal("120", Play.Part<GUIText>("HighScore").text);
		Assert.Equal("7", Play.Part<GUIText>("TotalCoin").text);
	}

	[Fact]
	public void RateOpensTheStorePage()
	{
		Play.Open();
		Program.Click("Rate");
		Assert.Equal("market://details?id=YOUR_APP_ID", Application.openedURL);
		Assert.Equal(1, Play.Printed("sound: drop"));
		Program.Tap("rate");
		// The Rate button and the tapped rate object open different store addresses.
		Assert.Equal("market://details?id=com.example.runnergame", Application.openedURL);
	}

	[Fact]
	public void GameOverSavesAndTheGameOverLevelLeadsOn()
	{
		// Each of the three Ground scripts has its own gameOver, and each one is tried from a
		// fresh run.
		var scripts = new Func<GameObject, Action>[] {
			g => g.GetComponent<collision>().gameOver,
			g => g.GetComponent<planeplayercollision>().gameOver,
			g => g.GetComponent<terrainCollider>().gameOver,
		};
		foreach (var gameOver in scripts) {
			Play.Run();
			Program.Wait(60);
			int score = UpdaterScript.score;
			Assert.True(score > 0);
			// Setting the best score one below the run's score makes gameOver raise it to exactly
			// the run's score.
			PlayerPrefs.SetInt("High_Score", score - 1);
			gameOver(Play.Named("Ground"))();
			Assert.Equal(score, PlayerPrefs.GetInt("This_Score"));
			Assert.Equal(score, PlayerPrefs.GetInt("High_Score"));
			Assert.Equal(0, UpdaterScript.score);
			Program.Wait(1);
			// The level changes one frame after gameOver, and its Score text is filled one frame
			// later.
			Assert.Equal("GameOver", Engine.Level);
			Program.Wait(1);
			Assert.Equal(score.ToString(), Play.Part<TextMesh>("Score").text);
		}
		Program.Tap("Play");
		Assert.Equal("first", Engine.Level);
		Assert.Equal(1, Play.Printed("level: loading"));
		Play.Open("GameOver");
		Program.Tap("Home");
		Assert.Equal("Menu", Engine.Level);
	}

	[Fact]
	public void LoadingGoesOnToTheGameLevel()
	{
		Play.Open("loading");
		// The loading level hands over to the game level at once, and the home state appears a
		// frame later.
		Assert.Equal("first", Engine.Level);
		Program.Wait(1);
		Assert.True(PONMenu.home);
	}

	[Fact]
	public void TheTutorialHintsHandOver()
	{
		Play.Run();
		Program.Wait(1);
		Assert.True(Play.Named("t1").activeInHierarchy && Play.Playing("tutorial", "t1"));
		Assert.False(Play.Named("t2").activeInHierarchy);
		// After 181 frames t1 is hidden and t2 shows with its own clip, and after 181 more t2 is
		// hidden too.
		Program.Wait(181);
		Assert.False(Play.Named("t1").activeInHierarchy);
		Assert.True(Play.Named("t2").activeInHierarchy && Play.Playing("tutorial", "t2"));
		Program.Wait(181);
		Assert.False(Play.Named("t2").activeInHierarchy);
	}

	[Fact]
	public void TheFrameCounterShowsFramesPerSecond()
	{
		Play.Run();
		Program.Wait(40);
		// A tolerance of 0 requires exactly 60 frames a second.
		Assert.Equal(60, float.Parse(Play.Part<Text>("fps").text, CultureInfo.InvariantCulture), 0);
	}

	[Fact]
	public void FollowersAndMoversMove()
	{
		Play.Run();
		Program.Swipe("left");
		Program.Wait(57);
		Vector3 rig = Play.Named("CameraRig").transform.position;
		// A left swipe and 57 frames move the rig to between -3.5 and -3 on x, while its z stays
		// at -10.
		Assert.True(rig.x < -3 && rig.x > -3.5f && rig.y < 0.5f && rig.z == -10);
		Assert.Equal(Play.At, Play.Named("Follower").transform.position);
		Assert.Equal(Play.Runner.transform.forward, Play.Named("Follower").transform.forward);
		Assert.Equal(1f, Play.Named("Mover").transform.position.z, 1);
		Play.Part<infiniteterrain>("Ground").changecam(10);
		Assert.Equal(41, Camera.main.fieldOfView);

		Play.Open("GameOver");
		Assert.True(Play.Playing("Walk", "Walker"));
	}

	[Fact]
	public void LooksAreSetUp()
	{
		Play.Run();
		Material glass = Play.Part<Renderer>("Plane2").material;
		Assert.Equal(0.5f, glass.color.a);
		Assert.Equal(20.01f, glass.mainTextureScale.x, 3);
		// The tiling is checked to three decimals, with y half of x.
		Assert.Equal(10.005f, glass.mainTextureScale.y, 3);
		foreach (GameObject car in Engine.Objects.Where(g => g.name == "PFB-Vehicle"))
			Assert.StartsWith("car", car.GetComponent<Renderer>().material.mainTexture.name);
		foreach (GameObject house in Engine.Objects.Where(g => g.name == "Buildings"))
			Assert.StartsWith("house", house.GetComponent<Renderer>().material.mainTexture.name);
		GameObject bull = Play.Spawn(Play.Spawner.BuildBull, 50);
		Program.Wait(1);
		Assert.StartsWith("bull", bull.GetComponent<Renderer>().material.mainTexture.name);
		// The clone's renderer gets its own material copy, so the bull texture set on the spawned
		// bull leaves BuildBull's material without one.
		Assert.Null(Play.Spawner.BuildBull.GetComponent<Renderer>().material.mainTexture);
	}
}
