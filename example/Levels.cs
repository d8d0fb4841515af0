/*
 * Builds the game's three levels in code by creating objects, placing them, and wiring each
 * script's public fields to other objects, sounds and textures. Register maps level names to
 * builder methods, and the engine calls the named builder when a level opens. Main builds the
 * running level: the runner, the ground, scenery, enemies, HUD panels, on-screen tap targets, and
 * inactive templates handed to UpdaterScript. Panels and templates are switched off as soon as
 * they are made, so the engine does not wake their behaviours until something activates them. The
 * small helpers all build on Make and Box.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's levels, built in code from the scripts' own fields and the object names they look
/// for. The main level is registered as both "Menu" and "first".
/// </summary>
public static class Levels
{
	/// <summary>The screen is 800 by 480 pixels; one pixel is one world unit.</summary>
	public const float ScreenWidth = 800, ScreenHeight = 480;

	public static void Register()
	{
		// Engine.Register stores by key, so these two names lead to the same builder and each
		// opening rebuilds the level from scratch.
		Engine.Register("Menu", Main);
		Engine.Register("first", Main);
		Engine.Register("loading", Loading);
		Engine.Register("GameOver", GameOverLevel);
	}

	/// <summary>
	/// With no parent the object sits at the root, so its local position is its world position. A
	/// child is placed relative to its parent.
	/// </summary>
	static GameObject Make(string name, Transform parent = null, float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent);
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Every box made here is a trigger with its size given directly in world units.
	/// </summary>
	static Collider Box(GameObject g, float x, float y, float z)
	{
		Collider c = g.AddComponent<Collider>();
		c.size = new Vector3(x, y, z);
		c.isTrigger = true;
		return c;
	}

	/// <summary>Clips given as name then length; a length of 0 loops.</summary>
	static Animation Clips(GameObject g, params object[] clips)
	{
		Animation a = g.AddComponent<Animation>();
		// Arguments are read in name–length pairs, so a name left without a length makes clips[i +
		// 1] throw. Convert.ToSingle accepts both int and float lengths, so ("run", 0, "attack",
		// 0.5f) adds two clips, and the first one loops.
		for (int i = 0; i < clips.Length; i += 2) a.AddClip((string)clips[i], Convert.ToSingle(clips[i + 1]));
		return a;
	}

	static AudioClip Sound(string name) { return new AudioClip(name); }

	static Texture Tex(string name) { return new Texture(name); }

	static T Text<T>(string name, Transform parent, string text = "") where T : Component, new()
	{
		T t = Make(name, parent).AddComponent<T>();
		// Sets the value by reflection. GetField only finds a public field named text, not a
		// property, so T must declare one.
		typeof(T).GetField("text").SetValue(t, text);
		return t;
	}

	/// <summary>A thing to tap, standing at its screen point in front of the camera.</summary>
	static GameObject Target(string name, float x, float y)
	{
		// Screen pixels equal world units, and Program.Tap uses the object's position as the touch
		// point. The target's world position is therefore its screen point, and the 120 by 40 box
		// is its hit area.
		GameObject g = Make(name, null, x, y, 0);
		Box(g, 120, 40, 1);
		return g;
	}

	static void MainCamera() { Make("Main Camera", null, 0, 0, -100).AddComponent<Camera>(); }

	static void Main()
	{
		// The camera is created before Camera.main is read, and that value is then handed to
		// infiniteterrain.
		MainCamera();
		Camera camera = Camera.main;

		// The runner. Its hit boxes sit on the animated Rooster, so a jump lifts them off the ground.
		GameObject player = Make("Player", null, 0, 0, -5);
		GameObject rooster = Make("Rooster", player.transform);
		Animation roosterClips = Clips(rooster, "run", 0, "attack", 0.5f, "death", 1, "Idle", 0);
		// This clip is added separately because it uses the three-argument AddClip form.
		roosterClips.AddClip("jump", 0.8f, 2);
		rooster.AddComponent<run>();
		rooster.AddComponent<eric>();
		// All three hit boxes are children of the Rooster, so they move with its animation rather
		// than with Player.
		foreach (string part in new[] { "Spin", "Rooster_msh", "Bip01 Pelvis" })
			Box(Make(part, rooster.transform), 1, 1.2f, 1);
		// The local z of -15 places this wide box 15 units behind the runner.
		GameObject killObstacles = Make("KillObstacles", player.transform, 0, 0, -15);
		Box(killObstacles, 30, 2, 2);
		killObstacles.AddComponent<KillAllObstacles>();
		killObstacles.AddComponent<KillObjects>();
		player.AddComponent<AudioSource>();
		player.AddComponent<myFirstPersonController>();
		GestureDetection gestures = player.AddComponent<GestureDetection>();
		// GestureDetection drives the animated child, not the Player object it sits on.
		gestures.Eric = rooster;
		gestures.swordSound = Sound("sword");
		gestures.jumpSound = Sound("jump");
		player.AddComponent<JumpSound>().angrySound = Sound("angry");
		UpdaterScript updater = player.AddComponent<UpdaterScript>();

		// The ground: one piece 1000 long that makes the next as the runner reaches its start and is
		// removed once the runner has left it.
		GameObject terrain = Make("Terrain", null, -250, 0, 0);
		terrain.AddComponent<Killer>();
		GameObject start = Make("TerrainStart", terrain.transform, 250, 0, 0);
		Box(start, 12, 0.9f, 2);
		// TerrainGeneration and infiniteterrain both receive the terrain root.
		start.AddComponent<TerrainGeneration>().terrain1 = terrain.transform;
		GameObject ground = Make("Ground", terrain.transform, 250, -1, 495);
		Box(ground, 12, 1, 1010);
		ground.AddComponent<planeplayercollision>().iRadar = rooster;
		ground.AddComponent<terrainCollider>().deathSound = Sound("death");
		ground.AddComponent<collision>().deathSound = Sound("death");
		infiniteterrain endless = ground.AddComponent<infiniteterrain>();
		endless.terrain1 = terrain.transform;
		endless.cam = camera;
		GameObject end = Make("TerrainEnd", terrain.transform, 250, 0, 1000);
		Box(end, 12, 0.9f, 2);
		end.AddComponent<KillTerrain>();

		// Scenery beside the track.
		for (int i = 0; i < 3; i++) {
			// Three cars are placed at x 8, at z 60, 160 and 260.
			GameObject car = Make("PFB-Vehicle", null, 8, 0, 60 + 100 * i);
			Box(car, 2, 0.9f, 4);
			car.AddComponent<Renderer>();
			car.AddComponent<Car>();
			car.AddComponent<killercar>().iRadar = player;
			cartexture paint = car.AddComponent<cartexture>();
			paint.mytex1 = Tex("car1");
			paint.mytex2 = Tex("car2");
			paint.mytex3 = Tex("car3");
			paint.mytex4 = Tex("car4");
		}
		for (int i = 0; i < 4; i++) {
			// Even-numbered houses go to x 14 and odd-numbered ones to x -14, giving z 40, 90, 140
			// and 190.
			GameObject house = Make("Buildings", null, i % 2 == 0 ? 14 : -14, 0, 40 + 50 * i);
			Box(house, 4, 0.9f, 4);
			house.AddComponent<Renderer>();
			housetexture paint = house.AddComponent<housetexture>();
			paint.mytex1 = Tex("house1");
			paint.mytex2 = Tex("house2");
			paint.mytex3 = Tex("house3");
			paint.mytex4 = Tex("house4");
		}
		GameObject plane = Make("Plane2", null, 0, 5, 300);
		plane.transform.localScale = new Vector3(30, 1, 15);
		Box(plane, 30, 0.1f, 15);
		plane.AddComponent<Renderer>().material.mainTexture = Tex("glass");
		plane.AddComponent<Transparent>();
		plane.AddComponent<tiling>();
		plane.AddComponent<killerplane>().iRadar = player;
		plane.AddComponent<trigger>();

		// The assassin sits at z 1200, beyond the end of the first ground piece at z 1000.
		GameObject assassin = Make("Assassin", null, 0, 0, 1200);
		Box(assassin, 2, 0.9f, 2);
		Clips(assassin, "attack", 0.6f, "idle", 0, "death", 1);
		assassin.AddComponent<AudioSource>();
		Assassincollider killer = assassin.AddComponent<Assassincollider>();
		killer.iRadar = rooster;
		killer.manSound = Sound("man");
		killer.kickSound = Sound("kick");
		killer.assassin_cry = Sound("assassin_cry");
		killer.assassin_attack = Sound("assassin_attack");
		killer.dagger = Sound("dagger");

		GameObject knight = Make("RoyalKnight", null, 0, 0, 400);
		Box(knight, 2, 0.9f, 2);
		Clips(knight, "Idle", 0, "idle", 0, "Run", 0, "run", 0, "Attack", 0.8f, "Die02", 1);
		knight.AddComponent<AudioSource>();
		knight.AddComponent<warriorAnim>();
		CollisionWarriorResult knightHit = knight.AddComponent<CollisionWarriorResult>();
		knightHit.iRadar = rooster;
		knightHit.LionContainer = knight;
		knightHit.manSound = Sound("man");
		knightHit.kickSound = Sound("kick");
		knightHit.monstercry = Sound("monstercry");
		Make("sword", knight.transform).AddComponent<Renderer>();
		GameObject knightReach = Make("WarriorOuter", knight.transform);
		// The outer reach box is 16 long, compared with the knight's own 2, so it triggers well
		// before the runner reaches the knight.
		Box(knightReach, 4, 0.9f, 16);
		WarrierCollider reach = knightReach.AddComponent<WarrierCollider>();
		reach.Lion = knight;
		reach.crySound = Sound("cry");
		reach.hitSound = Sound("hit");

		// The rig starts 3 up and 10 behind the origin.
		Make("CameraRig", null, 0, 3, -10).AddComponent<SmoothFollow2D>().target = player.transform;
		FollowTransform follower = Make("Follower").AddComponent<FollowTransform>();
		follower.targetTransform = player.transform;
		follower.faceForward = true;
		transformation mover = Make("Mover").AddComponent<transformation>();
		mover.startMarker = Make("MoverStart", null, 0, 10, 0).transform;
		mover.endMarker = Make("MoverEnd", null, 0, 10, 10).transform;

		// The HUD and the panels.
		GameObject menu = Make("menu");
		// Only the menu starts active. PONMenu.Update then sets the active state of menu,
		// GamePlaying and GameOver every frame from its home and playing flags.
		GameObject playing = Make("GamePlaying");
		playing.SetActive(false);
		GameObject pauseScreen = Make("PauseScreen");
		pauseScreen.SetActive(false);
		GameObject over = Make("GameOver");
		over.SetActive(false);

		// UpdaterScript and ReplayButton share these two Text components, so both work on the same
		// labels.
		updater.PlayingScore = Text<Text>("PlayingScore", playing.transform);
		updater.PlayingCoin = Text<Text>("PlayingCoin", playing.transform);
		Text frameRate = Text<Text>("fps", playing.transform);
		// The fps script receives the Text on its own object.
		frameRate.gameObject.AddComponent<fps>().gj = frameRate;
		GameObject tutorial = Make("Tutorial", playing.transform);
		GUITexture t1 = Make("t1", tutorial.transform).AddComponent<GUITexture>();
		GUITexture t2 = Make("t2", tutorial.transform).AddComponent<GUITexture>();
		// t2 starts hidden, and both hint scripts hold a reference to it. Only t1's animation is
		// started here.
		t2.gameObject.SetActive(false);
		foreach (GUITexture hint in new[] { t1, t2 }) {
			Clips(hint.gameObject, "tutorial", 3);
			tutorialscript script = hint.gameObject.AddComponent<tutorialscript>();
			script.me = hint;
			script.t2 = t2;
		}
		t1.GetComponent<Animation>().Play("tutorial");

		AudioSource speaker = Make("Speaker").AddComponent<AudioSource>();
		speaker.clip = Sound("click");
		GameObject pauseButton = Make("Pause", playing.transform);
		PauseButton pausing = pauseButton.AddComponent<PauseButton>();
		pausing.pauseScreen = pauseScreen;
		pausing.pauseButton = pauseButton;
		pausing.speaker = speaker;
		pausing.tutorial = tutorial;
		pausing.et = pauseButton.AddComponent<Button>();
		// The Pause button, and Resume on the pause screen, both call the same OnClick. PauseHome
		// calls home instead.
		pausing.et.onClick.AddListener(pausing.OnClick);
		Make("Resume", pauseScreen.transform).AddComponent<Button>().onClick.AddListener(pausing.OnClick);
		Make("PauseHome", pauseScreen.transform).AddComponent<Button>().onClick.AddListener(pausing.home);

		GameObject tap = Make("Tap", menu.transform);
		// TapButton.OnClick is attached to the Tap object's Button. PONMenu.Update consumes
		// TapButton.IsTap while home is true and starts a run through the replay button.
		tap.AddComponent<Button>().onClick.AddListener(tap.AddComponent<TapButton>().OnClick);
		GameObject rate = Make("Rate", menu.transform);
		rate.AddComponent<AudioSource>();
		RateButton rateButton = rate.AddComponent<RateButton>();
		rateButton.drop = Sound("drop");
		rate.AddComponent<Button>().onClick.AddListener(rateButton.OnClick);
		// The menu's score labels are GUIText, whereas the in-play labels are Text.
		menu.AddComponent<loadScore>().guiscore = Text<GUIText>("HighScore", menu.transform);
		menu.AddComponent<loadCoin>().totalcoin = Text<GUIText>("TotalCoin", menu.transform);
		menu.AddComponent<backButton>();

		GameObject replay = Make("Replay", over.transform);
		ReplayButton replayButton = replay.AddComponent<ReplayButton>();
		replayButton.Player = player.transform;
		// The replay button gets the same score and coin Text components as the updater.
		replayButton.thisscore = updater.PlayingScore;
		replayButton.thiscoin = updater.PlayingCoin;
		replayButton.Eric = rooster.transform;
		replay.AddComponent<Button>().onClick.AddListener(replayButton.OnClick);
		GameObject home = Make("Home", over.transform);
		home.AddComponent<Button>().onClick.AddListener(home.AddComponent<HomeButton>().OnClick);
		GUIText finalScore = Text<GUIText>("goScore", over.transform);
		finalScore.gameObject.AddComponent<goScore>().goscore = finalScore;
		GUIText finalCoin = Text<GUIText>("goCoin", over.transform);
		finalCoin.gameObject.AddComponent<goCoin>().gocoin = finalCoin;

		// pause1's own controls, tapped on the screen.
		GameObject pauseTarget = Target("pause", 700, 440);
		pauseTarget.AddComponent<pausecollider>();
		Target("homeButton", 700, 380);
		Target("rate", 700, 320);
		Target("playButton", 700, 260);
		pause1 touchControls = Make("Pause1", null, 600, 0, 0).AddComponent<pause1>();
		touchControls.guiPause = pauseTarget.AddComponent<TextMesh>();
		touchControls.guiPause.text = "Pause";
		// pause1 writes to the game-over GUIText labels, not the in-play ones.
		touchControls.thisscore = finalScore;
		touchControls.thiscoin = finalCoin;
		touchControls.Eric = rooster;
		touchControls.Player = player;

		// Inactive templates for the spawner.
		Transform templates = Make("Templates").transform;
		// Making the parent inactive puts every template below it out of the hierarchy, so none of
		// their behaviours wake or update. The updater holds their transforms.
		templates.gameObject.SetActive(false);
		updater.BuildTrap = Trap(templates, rooster);
		// The bridge flag is false for the barricades, which get killobstacles. It is true for
		// rocks and trees, which get killerbridge holding the player.
		updater.BuildBarricadeleft = Obstacle("Barricadeleft", templates, rooster, player, false);
		updater.BuildBarricadeRight = Obstacle("BarricadeRight", templates, rooster, player, false);
		updater.BuildRock = Obstacle("Rock", templates, rooster, player, true);
		updater.BuildTree = Obstacle("Tree", templates, rooster, player, true);
		// Both coin kinds update the same in-play coin Text.
		updater.BuildCoin = Coin("Coin", templates, updater.PlayingCoin);
		updater.BuildLyconCoin = Coin("LyconCoin", templates, updater.PlayingCoin);
		updater.BuildDog = Dog(templates, rooster, player);
		updater.BuildLycan = Lycan(templates, rooster, player);
		// The knocked clip for Man1 is named "Man1", and those for Man2 and Man3 end in "Death".
		updater.BuildMan1 = Man<Man1Collider>("Man1", "Man1", templates, rooster, player);
		updater.BuildMan2 = Man<Man2Collider>("Man2", "Man2Death", templates, rooster, player);
		updater.BuildMan3 = Man<Man3Collider>("Man3", "Man3Death", templates, rooster, player);
		updater.BuildBull = Bull(templates, rooster, player);
		updater.builtPlane2 = plane.transform;

		PONMenu controller = Make("PONMenu").AddComponent<PONMenu>();
		controller.replay = replayButton;
		controller.menu = menu.transform;
		controller.GamePlaying = playing.transform;
		controller.GameOver = over.transform;
	}

	/// <summary>
	/// Every template has a trigger box 2 wide and 0.9 high, with the given length along z, plus an
	/// AudioSource.
	/// </summary>
	static GameObject Template(string name, Transform templates, float length)
	{
		GameObject g = Make(name, templates);
		Box(g, 2, 0.9f, length);
		g.AddComponent<AudioSource>();
		return g;
	}

	static Transform Trap(Transform templates, GameObject rooster)
	{
		GameObject g = Template("Trap", templates, 1);
		Clips(g, "Up Down", 0.5f);
		colliderspiketrap trap = g.AddComponent<colliderspiketrap>();
		trap.iRadar = rooster;
		trap.trap = g;
		trap.crySound = Sound("cry");
		trap.hitSound = Sound("hit");
		g.AddComponent<killobstacles>();
		return g.transform;
	}

	static Transform Obstacle(string name, Transform templates, GameObject rooster, GameObject player, bool bridge)
	{
		GameObject g = Template(name, templates, 1);
		obstaclecollider hit = g.AddComponent<obstaclecollider>();
		hit.iRadar = rooster;
		hit.crySound = Sound("cry");
		hit.hitSound = Sound("hit");
		if (bridge) g.AddComponent<killerbridge>().prince = player;
		else g.AddComponent<killobstacles>();
		return g.transform;
	}

	static Transform Coin(string name, Transform templates, Text coinText)
	{
		GameObject g = Template(name, templates, 1);
		g.AddComponent<Renderer>();
		coinpick pick = g.AddComponent<coinpick>();
		pick.coinscore = coinText;
		pick.ticSound = Sound("tic");
		g.AddComponent<coinrotation>();
		g.AddComponent<bounce>();
		g.AddComponent<killercoin>();
		return g.transform;
	}

	static Transform Dog(Transform templates, GameObject rooster, GameObject player)
	{
		GameObject g = Template("Dog", templates, 2);
		Clips(g, "attack", 0.5f, "barking", 0, "death", 1);
		ColliderDogResult dog = g.AddComponent<ColliderDogResult>();
		dog.Dog = g;
		dog.LionContainer = g;
		dog.Rooster = rooster;
		dog.ticSound = Sound("tic");
		dog.kickSound = Sound("kick");
		dog.lion_death = Sound("lion_death");
		g.AddComponent<killeragent>().iRadar = player;
		return g.transform;
	}

	static Transform Lycan(Transform templates, GameObject rooster, GameObject player)
	{
		// The Lycan root holds killeragent, while the collision script and animations sit on the
		// LycanBody child.
		GameObject g = Make("Lycan", templates);
		g.AddComponent<killeragent>().iRadar = player;
		GameObject body = Template("LycanBody", g.transform, 2);
		Clips(body, "Attack", 0.6f, "Attack2", 0.6f, "Death", 1, "Idle", 0);
		LycanCollisionResult hit = body.AddComponent<LycanCollisionResult>();
		hit.Rooster = rooster;
		hit.FoxContainer = g;
		hit.manSound = Sound("man");
		hit.kickSound = Sound("kick");
		hit.monstercry = Sound("monstercry");
		GameObject reach = Make("LycanOuter", g.transform);
		Box(reach, 4, 0.9f, 16);
		// As with the knight, a 16-long outer box triggers LycanOutter on the body before contact.
		reach.AddComponent<LycanOutter>().Fox = body;
		return g.transform;
	}

	static Transform Man<T>(string name, string knockedClip, Transform templates, GameObject rooster, GameObject player) where T : MonoBehaviour, new()
	{
		GameObject g = Template(name, templates, 2);
		Clips(g, knockedClip, 1, "Lumbering", 1, "Idle", 0);
		T man = g.AddComponent<T>();
		foreach (var field in new[] { "Rooster", "PFBVehicle", "Outer" })
			typeof(T).GetField(field).SetValue(man, field == "Rooster" ? rooster.transform : g.transform);
		foreach (var field in new[] { "ManDeath", "RoosterDeath", "ManAttack" })
			typeof(T).GetField(field).SetValue(man, Sound(field));
		g.AddComponent<killeragent>().iRadar = player;
		return g.transform;
	}

	static Transform Bull(Transform templates, GameObject rooster, GameObject player)
	{
		GameObject g = Template("Bull", templates, 2);
		Clips(g, "Hit Front", 0.5f, "Fight Idle", 0);
		bullCollider bull = g.AddComponent<bullCollider>();
		bull.Rooster = rooster.transform;
		bull.Bull = g.transform;
		bull.Outer = g.transform;
		bull.BullDeath = Sound("BullDeath");
		bull.RoosterDeath = Sound("RoosterDeath");
		bull.BullAttack = Sound("BullAttack");
		bull.mytex1 = Tex("bull1");
		bull.mytex2 = Tex("bull2");
		bull.mytex3 = Tex("bull3");
		// The bull's renderer is created here and stored so the bull script can work on it.
		bull.myrenderer = g.AddComponent<Renderer>();
		g.AddComponent<killeragent>().iRadar = player;
		return g.transform;
	}

	static void Loading()
	{
		MainCamera();
		// The progress TextMesh starts with the text "0".
		Make("Loading").AddComponent<loadingScript>().loadingUI = Text<TextMesh>("Progress", null, "0");
	}

	static void GameOverLevel()
	{
		MainCamera();
		GameObject screen = Make("GameOverScreen");
		screen.AddComponent<GameOverScreen>().guiScore = Text<TextMesh>("Score", null);
		screen.AddComponent<backToMenu>();
		GameObject walker = Make("Walker");
		Clips(walker, "Walk", 0);
		walker.AddComponent<GameOverAnimation>();
		// These targets sit 100 pixels either side of the screen centre at (400, 240) and carry
		// only their boxes.
		Target("Play", 300, 240);
		Target("Home", 500, 240);
	}
}
