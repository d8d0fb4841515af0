/*
 * Plays the run end to end. Each test starts fresh through Play.Run or Play.Open, spawns or places
 * things relative to the runner, and steps frames. It then checks movement, scoring, animations,
 * printed sound lines and which objects still exist. Meet lets one enemy list serve both the death
 * test and the kill test. Exact positions and counts hold only for the state and seed that
 * Play.Open sets.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The run itself: moving, spawning, steering, coins, hits and kills, and what is passed.</summary>
public class RunTests
{
	[Fact]
	public void TapOnTheMenuStartsARunThatScoresAndSpeedsUp()
	{
		Play.Run();
		Program.Wait(120);
		Assert.True(PONMenu.playing && PONMenu.first && !PONMenu.home);
		// These figures follow from 120 frames after the reset state, so a change to speed or
		// scoring shifts them.
		Assert.Equal(40.33f, Play.At.z, 2);
		Assert.Equal(160, UpdaterScript.score);
		Assert.Equal("Score:160", Play.Spawner.PlayingScore.text);
		Assert.True(Play.Named("GamePlaying").activeInHierarchy && !Play.Named("menu").activeInHierarchy);
		Program.Wait(40);
		Assert.Equal(20.7f, myFirstPersonController.forwardSpeed, 3);
	}

	[Fact]
	public void ThingsSpawnAheadByLaneFromTheSpawnTables()
	{
		Play.Run();
		Program.Swipe("right");
		// Until gives up after 300 frames and returns false, so a stalled run fails the test
		// instead of hanging.
		Assert.True(Play.Until(() => Play.At.z > 51));
		string[] pickups = { "Trap", "BarricadeRight", "Rock", "LyconCoin", "Coin", "Tree" };
		string[] characters = { "Dog", "Lycan", "Man1", "Man2", "Man3", "Bull", "Rock", "Tree" };
		var clones = Engine.Objects.Where(g => g.name.EndsWith("(Clone)") && g.transform.parent == null).ToList();
		// With the runner in the right lane, a pickup is expected near z 120 at x 3.5 and a
		// character near z 150 in the middle lane.
		Assert.Contains(clones, g => g.transform.position.x == 3.5f && Mathf.Abs(g.transform.position.z - 120) < 1 && pickups.Contains(g.name.Replace("(Clone)", "")));
		Assert.Contains(clones, g => g.transform.position.x == 0 && Mathf.Abs(g.transform.position.z - 150) < 1 && characters.Contains(g.name.Replace("(Clone)", "")));
		Assert.True(clones.Where(g => g.name == "Dog(Clone)" || g.name == "Man1(Clone)").All(g => g.activeInHierarchy));
	}

	[Fact]
	public void SwipesChangeLane()
	{
		Play.Run();
		Program.Swipe("left");
		Program.Wait(10);
		Assert.Equal(-3.5f, Play.At.x, 3);
		Program.Swipe("right");
		Program.Wait(10);
		Assert.Equal(0f, Play.At.x, 3);
	}

	[Fact]
	public void SwipeUpJumpsAndLandingEndsTheJump()
	{
		Play.Run();
		float before = Play.At.z;
		Program.Swipe("up");
		Assert.True(GestureDetection.jumping);
		Assert.True(Play.Playing("jump", "Rooster"));
		Assert.Equal(1, Play.Printed("sound: jump"));
		Program.Wait(12);
		// A jump also carries the runner more than 6.5 forward in 12 frames.
		Assert.True(Play.At.z - before > 6.5f);
		Assert.True(Play.Until(() => Play.Playing("run", "Rooster"), 60));
		Assert.False(GestureDetection.jumping);
		Assert.Equal(1, Play.Printed("sound: angry"));
	}

	[Fact]
	public void SwipeDownAttacks()
	{
		Play.Run();
		Program.Swipe("down");
		Assert.True(GestureDetection.hitting);
		Assert.True(Play.Playing("attack", "Rooster"));
		Assert.Equal(1, Play.Printed("sound: sword"));
		Assert.True(Play.Until(() => Play.Playing("run", "Rooster"), 40));
	}

	[Fact]
	public void ACoinIsPickedAndCounted()
	{
		// With seed 12 a coin clone is in the right lane before z 100. With another seed there may
		// be none, and First would then throw.
		Play.Run(12);
		Program.Swipe("right");
		Assert.True(Play.Until(() => Play.At.z > 100));
		GameObject coin = Engine.Objects.First(g => g.name.Contains("Coin(Clone)") && g.transform.position.x == 3.5f);
		Quaternion turned = coin.transform.rotation;
		float height = coin.transform.position.y;
		Program.Wait(3);
		Assert.NotEqual(turned.y, coin.transform.rotation.y);
		Assert.NotEqual(height, coin.transform.position.y);
		Assert.True(Play.Until(() => UpdaterScript.coincount == 1, 120));
		Assert.Equal("Coin:1", Play.Spawner.PlayingCoin.text);
		// A picked coin is hidden by turning off its renderer rather than being removed.
		Assert.False(coin.GetComponent<Renderer>().enabled);
		Assert.Equal(1, Play.Printed("sound: tic"));
	}

	static readonly string[] Enemies = { "BuildDog", "BuildLycan", "BuildMan1", "BuildMan2", "BuildMan3", "BuildBull", "RoyalKnight", "Assassin" };

	/// <summary>
	/// Looks the name up as a public UpdaterScript field. If the field exists, it spawns a copy of
	/// that template ahead of the runner; otherwise it moves the level object of that name ahead.
	/// </summary>
	static GameObject Meet(string thing, float ahead)
	{
		var field = typeof(UpdaterScript).GetField(thing);
		return field == null ? Play.Place(thing, ahead) : Play.Spawn((Transform)field.GetValue(Play.Spawner), ahead);
	}

	[Fact]
	public void TouchingAnObstacleOrAnEnemyWithoutAttackingEndsTheRun()
	{
		// Every thing gets its own fresh run. The thing's name is passed as the assertion message,
		// so a failure names it.
		foreach (string thing in new[] { "BuildTrap", "BuildBarricadeleft", "BuildRock", "BuildTree" }.Concat(Enemies)) {
			Play.Run();
			Meet(thing, 6);
			Assert.True(Play.Until(() => !PONMenu.playing, 60), thing);
			Assert.False(PONMenu.first);
			float stopped = Play.At.z;
			Program.Wait(2);
			Assert.Equal(stopped, Play.At.z);
			Assert.True(Play.Named("GameOver").activeInHierarchy, thing);
		}

		// Killing one warrior leaves the next one deadly.
		Play.Run();
		GameObject knight = Meet("RoyalKnight", 5);
		// A copy of the placed knight, 85 ahead, is met only after the first knight has been
		// killed.
		GameObject second = Play.Spawn(knight.transform, 85);
		Program.Swipe("down");
		Program.Wait(40);
		// Jumping is not attacking, so reaching the second knight must end the run before the
		// runner passes it.
		Program.Swipe("up");
		Assert.True(Play.Until(() => !PONMenu.playing, 400));
		Assert.True(Play.At.z < second.transform.position.z);
	}

	[Fact]
	public void AttackingKillsAnEnemyAndTheRunGoesOn()
	{
		foreach (string thing in Enemies) {
			Play.Run();
			GameObject enemy = Meet(thing, 5);
			Vector3 start = enemy.transform.position;
			Program.Swipe("down");
			Program.Wait(40);
			Assert.True(PONMenu.playing, thing);
			// A killed enemy is expected to end up at least 8 from where it stood within 40
			// frames.
			Assert.True(Vector3.Distance(start, enemy.transform.position) >= 8, thing);
		}
	}

	[Fact]
	public void EnemiesAttackAsTheRunnerNears()
	{
		Play.Run();
		GameObject lycan = Meet("BuildLycan", 12);
		Animation fox = lycan.transform.Find("LycanBody").GetComponent<Animation>();
		Program.Wait(15);
		Assert.True(fox.IsPlaying("Attack") || fox.IsPlaying("Attack2"));
		// While the lycan attacks, its outer collider is off and the run still goes on.
		Assert.False(lycan.transform.Find("LycanOuter").GetComponent<Collider>().enabled);
		Assert.True(PONMenu.playing);

		Play.Run();
		Meet("RoyalKnight", 12);
		Program.Wait(15);
		Assert.True(Play.Playing("Attack", "RoyalKnight"));
		Assert.True(PONMenu.playing);
	}

	[Fact]
	public void TheGroundAndSceneryGoOnWithoutEnd()
	{
		Play.Run();
		Program.Wait(1);
		// After the first frame exactly one terrain clone exists. Single throws if there are none
		// or several.
		GameObject next = Engine.Objects.Single(g => g.name == "Terrain(Clone)");
		Assert.Equal(993f, next.transform.position.z);
		GameObject house = Engine.Objects.First(g => g.name == "Buildings");
		GameObject trap = Play.Spawn(Play.Spawner.BuildTrap, 2, 3.5f);
		Assert.True(Play.Until(() => Play.At.z > 60));
		Assert.Equal(340f, house.transform.position.z);
		// The trap spawned 2 ahead in the side lane is gone once the runner is past z 60, and no
		// vehicle is left behind z 70.
		Assert.DoesNotContain(trap, Engine.Objects);
		Assert.DoesNotContain(Engine.Objects, g => g.name == "PFB-Vehicle" && g.transform.position.z < 70);

		// Moving far past the terrain clone shows that it is removed, while the level's own
		// Terrain remains.
		Play.Runner.transform.position = new Vector3(0, 0, 2000);
		Program.Wait(60);
		Assert.DoesNotContain(next, Engine.Objects);
		Assert.Contains(Play.Named("Terrain"), Engine.Objects);
	}

	[Fact]
	public void PassedThingsGo()
	{
		Play.Run();
		Program.Wait(60);
		GameObject car = Engine.Objects.Last(g => g.name == "PFB-Vehicle");
		car.transform.position = new Vector3(2, 0, Play.At.z - 11);
		GameObject dog = Play.Spawn(Play.Spawner.BuildDog, -20);
		GameObject rock = Play.Spawn(Play.Spawner.BuildRock, -11, 3.5f);
		Program.Wait(1);
		Assert.DoesNotContain(car, Engine.Objects);
		Assert.DoesNotContain(dog, Engine.Objects);
		Assert.DoesNotContain(rock, Engine.Objects);

		GameObject plane = Play.Named("Plane2");
		Play.Runner.transform.position = new Vector3(0, 0, 1059);
		// Plane2 outlives the first frame after the runner passes it and is gone within four more.
		Program.Wait(1);
		Assert.Contains(plane, Engine.Objects);
		Program.Wait(4);
		Assert.DoesNotContain(plane, Engine.Objects);
	}

	[Fact]
	public void FarThingsExpireAndClearedThingsGo()
	{
		Play.Open();
		GameObject coin = Play.Spawn(Play.Spawner.BuildCoin, 1100, 3.5f);
		var far = (Transform)Object.Instantiate(Play.Named("Terrain").transform, new Vector3(-250, 0, 2000), Quaternion.identity);
		GameObject car = Engine.Objects.First(g => g.name == "PFB-Vehicle");
		// The coin is expected to last more than 590 and at most about 610 frames. The far terrain
		// copy lasts more than about 3590 and at most 3610, while the level's vehicle stays.
		Program.Wait(590);
		Assert.Contains(coin, Engine.Objects);
		Program.Wait(20);
		Assert.DoesNotContain(coin, Engine.Objects);
		Program.Wait(2980);
		Assert.Contains(far.gameObject, Engine.Objects);
		Program.Wait(20);
		Assert.DoesNotContain(far.gameObject, Engine.Objects);
		Assert.Contains(car, Engine.Objects);

		Play.Run();
		Program.Wait(1);
		GameObject trap = Play.Spawn(Play.Spawner.BuildTrap, 30, 3.5f);
		GameObject agent = Play.Spawn(Play.Spawner.BuildMan1, 30, 3.5f);
		Program.Wait(1);
		// Tapping playButton removes the spawned Man1 but keeps the trap. Going home then removes
		// the trap, while the level's vehicles stay.
		Program.Tap("playButton");
		Assert.DoesNotContain(agent, Engine.Objects);
		Assert.Contains(trap, Engine.Objects);
		Program.Click("Pause");
		Program.Click("PauseHome");
		Assert.DoesNotContain(trap, Engine.Objects);
		Assert.Contains(Engine.Objects, g => g.name == "PFB-Vehicle");
	}
}
