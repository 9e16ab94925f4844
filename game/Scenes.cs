// The game's two scenes, built in code as the engine's scene data would build them: each
// scene's objects and prefabs, with every public field that a script reads wired.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes {
	/// <summary>
	/// Both builders must be registered before SceneManager.LoadScene, which finds only registered
	/// names and otherwise loads nothing.
	/// </summary>
	public static void Register() {
		SceneManager.Register("gameMenu", GameMenu);
		SceneManager.Register("scenegame", SceneGame);
	}

	static void GameMenu() {
		// Camera.main finds the camera by this MainCamera tag.
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		new GameObject("Play").AddComponent<main>();
		Label("games played").gameObject.AddComponent<gamesPlayed>();
		Label("missiles fired").gameObject.AddComponent<misslesFired>();
		Label("aliens vanquished").gameObject.AddComponent<aliensVanquished>();
		Text highScore = Label("high score");
		// The script's highScore field points back at the Text on its own object.
		highScore.gameObject.AddComponent<highScoreCount>().highScore = highScore;
	}

	static void SceneGame() {
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		// The music source lives on the camera and is handed to the ship.
		AudioSource music = camera.AddComponent<AudioSource>();
		new GameObject("main").AddComponent<main>();
		new GameObject("pointer").AddComponent<mouse>();
		// The ship has a collider of radius 0.5 but no Rigidbody2D, so gravity never moves it. It
		// starts at (0, -3).
		GameObject player = Visible(new GameObject("ship") { tag = "ship" }, 0.5f);
		player.transform.position = new Vector3(0, -3, 0);
		player.AddComponent<ship>().backgroundMusic = music;

		// The laser prefab has no Rigidbody2D, so any motion comes from its own script. Its
		// collider reaches 0.1.
		new GameObject("laser creator").AddComponent<laserCreatorScript>()._laser = Prefab("laser", "laser", 0.1f, 1).AddComponent<laser>().transform;
		Transform alienLaser = Prefab("alienlaser", "alienlaser", 0.1f, 1).AddComponent<alienlaser>().transform;

		// Rocks of sizes 1 to 4, each smaller than the last, each holding all four for its fragments.
		rock[] rocks = new rock[4];
		for (int i = 0; i < 4; i++) {
			// Scales run 1, 0.8, 0.6 and 0.4, so with radius 0.5 the rocks reach 0.5, 0.4, 0.3 and
			// 0.2 units. Each one falls under full gravity.
			rocks[i] = Body(Prefab("rock" + (i + 1), "rock", 0.5f, 1 - i * 0.2f), 1).AddComponent<rock>();
			rocks[i]._rockSize = i + 1;
		}
		rockCreator rockCreator = new GameObject("rock creator").AddComponent<rockCreator>();
		rockCreator._rock01 = rocks[0].transform;
		rockCreator._rock02 = rocks[1].transform;
		rockCreator._rock03 = rocks[2].transform;
		rockCreator._rock04 = rocks[3].transform;
		// Instantiate clones components member by member, so every copy of a rock keeps these four
		// references.
		foreach (rock r in rocks) {
			r._rock01 = rockCreator._rock01;
			r._rock02 = rockCreator._rock02;
			r._rock03 = rockCreator._rock03;
			r._rock04 = rockCreator._rock04;
		}
		// The meteor shares the rock tag and the size 3 rock's scale of 0.6.
		new GameObject("meteor creator").AddComponent<meteorCreator>()._meteor = Body(Prefab("meteor", "rock", 0.5f, 0.6f), 1).AddComponent<meteor>().transform;

		// Between them the three kinds shoot with reloads, chase, back away, scatter and shoot, and swerve.
		alien alienA = Alien("alienA", alienLaser, new Color(0, 1, 0, 1));
		alienA._shoots = alienA._shotReloads = alienA._chasesShip = true;
		alienA._shotVariability = 20;
		alien alienB = Alien("alienB", alienLaser, new Color(0, 1, 1, 1));
		alienB._backsAwayFromShip = alienB._swerves = true;
		alienB._swerveForce = 5;
		alien alienC = Alien("alienC", alienLaser, new Color(1, 1, 0, 1));
		alienC._scatterSwerves = alienC._shootsWhenScatters = true;
		alienC._scatterForce = 20;
		// A gravity scale of 0 keeps the boss from falling. At scale 2 its collider reaches 1
		// unit.
		boss boss = Body(Prefab("boss", "boss", 0.5f, 2), 0).AddComponent<boss>();
		boss._alienLaser = alienLaser;
		boss._shoots = boss._shotReloads = boss._chasesShip = true;
		boss._shotVariability = 20;
		boss._explodeColour = new Color(1, 0, 0, 1);
		alienCreator alienCreator = new GameObject("alien creator").AddComponent<alienCreator>();
		alienCreator._alienA = alienA.transform;
		alienCreator._alienB = alienB.transform;
		alienCreator._alienC = alienC.transform;
		alienCreator._boss = boss.transform;

		// The particle is made without Prefab, so it gets no collider and triggers nothing. Its
		// Renderer carries the colour.
		GameObject particle = Body(Runtime.Prefab("particle"), 0);
		particle.AddComponent<Renderer>();
		new GameObject("explode creator").AddComponent<explodeCreator>()._particle = particle.AddComponent<explodeParticle>().transform;
		sfxCreator sfxCreator = new GameObject("sfx creator").AddComponent<sfxCreator>();
		// Sound prefabs have an AudioSource but no renderer or collider.
		sfxCreator._sfxBoom = Sound("boom");
		sfxCreator._sfxBoomLoud = Sound("loud boom");
		sfxCreator._sfxHit = Sound("hit");

		Label("score").gameObject.AddComponent<scoreText>();
		Label("hit points").gameObject.AddComponent<hitPoints>();
		Text title = Label("title");
		title.gameObject.AddComponent<Starting>().txt = title;
		Text highScore = Label("high score");
		// This label is wired as in the menu, so both scenes' high score labels behave alike.
		highScore.gameObject.AddComponent<highScoreCount>().highScore = highScore;
		Label("aliens vanquished").gameObject.AddComponent<aliensVanquished>();
		new GameObject("map").AddComponent<mapScroll>();
		new GameObject("planet").AddComponent<PlanetScroll>();
	}

	static Text Label(string name) { return new GameObject(name).AddComponent<Text>(); }

	// There is no art: a Renderer with a blank material, and a circle collider.
	static GameObject Visible(GameObject obj, float radius) {
		obj.AddComponent<Renderer>();
		obj.AddComponent<Collider2D>().radius = radius;
		return obj;
	}

	/// <summary>
	/// Runtime.Prefab keeps the object out of the world list, so it gets no frames, physics or
	/// triggers until Instantiate copies it. The scale changes x and y only.
	/// </summary>
	static GameObject Prefab(string name, string tag, float radius, float scale) {
		GameObject prefab = Visible(Runtime.Prefab(name), radius);
		prefab.tag = tag;
		prefab.transform.localScale = new Vector3(scale, scale, 1);
		return prefab;
	}

	static GameObject Body(GameObject obj, float gravityScale) {
		obj.AddComponent<Rigidbody2D>().gravityScale = gravityScale;
		return obj;
	}

	static alien Alien(string name, Transform alienLaser, Color explodeColour) {
		// A gravity scale of 0.1 gives aliens a downward pull of 0.981 units per second squared in
		// Runtime's physics.
		alien alien = Body(Prefab(name, "alien", 0.4f, 1), 0.1f).AddComponent<alien>();
		alien._alienLaser = alienLaser;
		alien._explodeColour = explodeColour;
		return alien;
	}

	static Transform Sound(string name) {
		GameObject sound = Runtime.Prefab(name);
		sound.AddComponent<AudioSource>();
		return sound.AddComponent<sfx>().transform;
	}
}
