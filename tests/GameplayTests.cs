/*
 * Each test starts from a fresh scene through Game.Open, or runs the whole program through
 * Game.Run, then feeds Runtime input, advances frames and checks positions, counts, statics and
 * texts. Frame counts are exact, and Open has already run the scene's first frame. The scripts
 * keep state in statics that every test shares, so Open resets the ones these tests read, and the
 * statistics test also clears the counters itself.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One test for each thing the game does.
public class GameplayTests {
	[Fact]
	public void TheProgramOpensOnTheMenuAndPlayLoadsTheGame() {
		string output = Game.Run("wait 1\nshow\nplay\nwait 2\nshow\n");
		Assert.StartsWith("gameMenu frame 1", output);
		Assert.Contains("games played: ", output);
		string game = output.Substring(output.IndexOf("scenegame frame"));
		foreach (string part in new[] { "\nship 0.00 ", "rock creator", "meteor creator", "alien creator", "score: 0", "hit points: HP:1000" })
			Assert.Contains(part, game);
	}

	[Fact]
	public void ThePointerSteersTheShipInsideTheScreenOnly() {
		Game.Open("scenegame");
		Runtime.Press(600, 300);
		Game.Frames(1);
		// Pixel (600, 300) maps to world (3.333, 0). After one frame the ship has moved about 1
		// unit from (0, -3) along the line to that point, and five frames later it is there.
		Assert.Equal(0.743f, Game.ShipAt.x, 2);
		Assert.Equal(-2.331f, Game.ShipAt.y, 2);
		Game.Frames(5);
		Assert.Equal(3.333f, Game.ShipAt.x, 2);
		Assert.Equal(0, Game.ShipAt.y, 2);
		// No Release was sent, so each frame still sends OnMouseDrag. Pixel (400, 600) maps to y 5
		// and (799, 300) to x of about 6.65, and the ship is expected to stay where it was.
		Runtime.Move(400, 600);
		Game.Frames(2);
		Runtime.Move(799, 300);
		Game.Frames(2);
		Assert.Equal(3.333f, Game.ShipAt.x, 2);
		Assert.Equal(0, Game.ShipAt.y, 2);
	}

	[Fact]
	public void AReleaseOrEveryFifteenthDragFrameFiresFourLasers() {
		Game.Open("scenegame");
		int fired = misslesFired.missleFired;
		Runtime.Press(400, 120);
		// Frame 1 sends OnMouseDown and frames 2 to 15 send 14 drags, so the first four lasers
		// appear on frame 16, the fifteenth drag.
		Game.Frames(15);
		Assert.Empty(Game.Tagged("laser"));
		Game.Frames(1);
		Assert.Equal(4, Game.Tagged("laser").Count);
		Runtime.Release();
		Game.Frames(1);
		Assert.Equal(8, Game.Tagged("laser").Count);
		Assert.All(Game.Tagged("laser"), l => Assert.True(l.transform.position.y > Game.ShipAt.y));
		Assert.Equal(fired + 8, misslesFired.missleFired);
		Game.Frames(40);
		Assert.Empty(Game.Tagged("laser"));
	}

	[Fact]
	public void RocksFallScoreSplitAndLeave() {
		Game.Open("scenegame");
		alienCreator._bossBattle = true;
		Game.Part<rockCreator>("rock creator")._newLevelCycle = 1;
		Game.Frames(81);
		GameObject falling = Game.Tagged("rock").Find(r => r.name.StartsWith("rock"));
		Assert.Equal(76, Game.Part<rockCreator>("rock creator")._createRockTimerLimit);
		float y = falling.transform.position.y;
		Game.Frames(20);
		Assert.True(falling.transform.position.y < y);
		int size = (int)falling.GetComponent<rock>()._rockSize;
		Game.Shoot(falling);
		Game.Frames(1);
		// A rock hit scores 25. The expected count is picked by the hit rock's size: a size 2 rock
		// leaves three objects tagged rock, and a size 4 rock leaves none.
		Assert.Equal(25, main._score);
		Assert.DoesNotContain(falling, Runtime.objects);
		Assert.Equal(new[] { 4, 3, 2, 0 }[size - 1], Game.Tagged("rock").Count);
		Game.Frames(1);
		Assert.NotEmpty(Game.Named("particle"));
		// A copy at y -7.5 lies below the visible bottom edge at y -5.
		GameObject low = Game.Spawn(Game.Part<rockCreator>("rock creator")._rock04, new Vector3(0, -7.5f, 0));
		Game.Frames(2);
		Assert.DoesNotContain(low, Runtime.objects);
	}

	[Fact]
	public void MeteorsFallAndBreakOnTheShip() {
		Game.Open("scenegame");
		Game.Frames(81);
		GameObject meteor = Assert.Single(Game.Named("meteor"));
		Assert.Equal(7, meteor.transform.position.y, 1);
		// This makes the two circles overlap, so the next frame sends OnTriggerEnter2D to both,
		// and the hit costs 100 of the ship's 1000 points.
		meteor.transform.position = Game.ShipAt;
		Game.Frames(1);
		Assert.DoesNotContain(meteor, Runtime.objects);
		Assert.Equal(900, ship._hitPoints);
		Assert.NotEmpty(Game.Named("particle"));
	}

	[Fact]
	public void AlienWavesScoreAndShootTheShip() {
		Game.Open("scenegame");
		Game.NoRocks();
		alienCreator creator = Game.Part<alienCreator>("alien creator");
		Game.Frames(179);
		GameObject wave = Assert.Single(Game.Tagged("alien"));
		Assert.Equal(main._screenTop + 0.1f, wave.transform.position.y, 2);
		Assert.Equal(89.5f, creator._spawnCycle);
		int kills = aliensVanquished.aliensKilled;
		Game.Shoot(wave);
		// One hit scores 100 and counts a kill but leaves the alien alive.
		Game.Frames(1);
		Assert.Equal(100, main._score);
		Assert.Equal(kills + 1, aliensVanquished.aliensKilled);
		Assert.Contains(wave, Runtime.objects);
		Game.Spawn(creator._alienC, new Vector3(0, 2, 0));
		Game.Frames(2);
		Assert.NotEmpty(Game.Tagged("alienlaser"));
		Game.Frames(70);
		Assert.Equal(900, ship._hitPoints);
	}

	[Fact]
	public void TheBossPausesWavesAndFallsOnTheTenthHit() {
		Game.Open("scenegame");
		Game.NoRocks();
		alienCreator creator = Game.Part<alienCreator>("alien creator");
		creator._bossSpawnTime = 5;
		// With a spawn time of 5, the boss is out by frame 12 and the battle flag is set.
		Game.Frames(11);
		GameObject boss = Assert.Single(Game.Tagged("boss"));
		Assert.True(alienCreator._bossBattle);
		Game.Frames(200);
		Assert.Empty(Game.Tagged("alien"));
		int kills = aliensVanquished.aliensKilled;
		for (int hit = 1; hit <= 10; hit++) {
			Assert.Contains(boss, Runtime.objects);
			Game.Shoot(boss);
			// Ten shots at 100 each give 1000 points and ten kills.
			Game.Frames(1);
		}
		Assert.Equal(1000, main._score);
		Assert.Equal(kills + 10, aliensVanquished.aliensKilled);
		Assert.DoesNotContain(boss, Runtime.objects);
		Assert.False(alienCreator._bossBattle);
		// A boss that drifts off the screen ends the battle too.
		creator._bossSpawnTime = float.MaxValue;
		creator.spawnBoss();
		Assert.Single(Game.Tagged("boss")).transform.position = new Vector3(0, main._screenTop + 2, 0);
		Game.Frames(2);
		Assert.Empty(Game.Tagged("boss"));
		Assert.False(alienCreator._bossBattle);
	}

	[Fact]
	public void HitsFadeTheShipAndBelowOneHitPointTheGameEnds() {
		Game.Open("scenegame");
		Game.Spawn(Game.Part<alienCreator>("alien creator")._boss, Game.ShipAt).GetComponent<boss>()._shoots = false;
		Game.Frames(1);
		// Shooting is switched off first, so only contact with the boss counts, and it costs 500
		// of the 1000 points.
		Assert.Equal(500, ship._hitPoints);
		for (int hit = 1; hit <= 4; hit++) {
			Game.Spawn(Game.AlienLaser, Game.ShipAt);
			Game.Frames(1);
		}
		// Four alien lasers at 100 each leave 100 points, each laser is used up on its hit, and
		// the ship's alpha has fallen to 0.55.
		Assert.Equal(100, ship._hitPoints);
		Assert.Empty(Game.Tagged("alienlaser"));
		Assert.Equal(0.55f, GameObject.Find("ship").GetComponent<Renderer>().material.color.a, 3);
		Assert.Equal("scenegame", SceneManager.current);
		// A game that ends in a boss battle leaves the next one with no battle and a fresh alien pool.
		Game.Part<alienCreator>("alien creator").spawnBoss();
		Game.Spawn(Game.AlienLaser, Game.ShipAt);
		Game.Frames(1);
		// The fifth hit takes the ship below one point, so the menu loads and the three statics
		// are back at 1000, 500 and false.
		Assert.Equal((1000, 500, false), (ship._hitPoints, alien._alienHitPoint, alienCreator._bossBattle));
		Assert.Equal("gameMenu", SceneManager.current);
	}

	[Fact]
	public void ABurstEmitsFadingParticlesInItsColourAtTheHit() {
		Game.Open("scenegame");
		explodeParticle._startX = 1;
		explodeParticle._startY = 2;
		explodeParticle._colour = Color.magenta;
		explodeCreator._particleCountLimit = 2;
		explodeCreator._on = true;
		Game.Frames(1);
		// With a limit of 2, the first frame emits three particles and two more frames bring the
		// total to six, all within 0.5 of (1, 2).
		Assert.Equal(3, Game.Named("particle").Count);
		Game.Frames(2);
		Assert.Equal(6, Game.Named("particle").Count);
		Assert.All(Game.Named("particle"), p => {
			Assert.InRange(p.transform.position.x, 0.5f, 1.5f);
			Assert.InRange(p.transform.position.y, 1.5f, 2.5f);
			Color colour = p.GetComponent<Renderer>().material.color;
			Assert.Equal((1f, 0f, 1f), (colour.r, colour.g, colour.b));
			Assert.True(colour.a < 1);
		});
		List<GameObject> burst = Game.Named("particle");
		Game.Frames(101);
		Assert.DoesNotContain(burst[5], Runtime.objects);
	}

	[Fact]
	public void EachSoundRequestMakesItsOwnSoundObjectOnce() {
		Game.Open("scenegame");
		sfxCreator._boomOn = sfxCreator._hitOn = true;
		Game.Frames(1);
		Assert.Single(Game.Named("boom"));
		Assert.Single(Game.Named("hit"));
		Assert.Empty(Game.Named("loud boom"));
		Game.Frames(1);
		Assert.Empty(Game.Named("boom"));
		Assert.Empty(Game.Named("hit"));
	}

	[Fact]
	public void TheHudShowsScoreHitPointsTitleAndHighScore() {
		Game.Open("scenegame");
		Game.Frames(1);
		Assert.Equal(("0", "HP:1000", "0"), (Game.Text("score"), Game.Text("hit points"), Game.Text("high score")));
		Assert.NotEmpty(Game.Text("title"));
		main._score = 40;
		ship._hitPoints = 700;
		Game.Frames(1);
		// The high score label follows a score above the stored one, and the title object is gone
		// by the second frame.
		Assert.Equal(("40", "HP:700", "40"), (Game.Text("score"), Game.Text("hit points"), Game.Text("high score")));
		Assert.Null(GameObject.Find("title"));
	}

	[Fact]
	public void StatisticsAreSavedAndShownAfterARestart() {
		// This zeroes the counters and sets the first-time flags, so the menu reads the statistics
		// from the file.
		Restart();
		Game.Open("gameMenu");
		Game.Part<main>("Play").LoadGameScene();
		Game.Frames(2);
		// A release with no press still sends OnMouseUp, which fires the four missiles that the
		// menu later counts.
		Runtime.Release();
		aliensVanquished.aliensKilled = 3;
		main._score = 250;
		Game.Frames(1);
		ship._hitPoints = 100;
		Game.Spawn(Game.AlienLaser, Game.ShipAt);
		Game.Frames(2);
		string[] shown = { Game.Text("missiles fired"), Game.Text("aliens vanquished"), Game.Text("high score"), Game.Text("games played") };
		Assert.Equal(new[] { "4", "3", "250", "1" }, shown);
		Runtime.Key(KeyCode.Escape);
		// Escape calls Application.Quit, which saves the statistics. The same file is then read
		// again because keepStatistics is set.
		Game.Frames(1);
		Restart();
		Game.Open("gameMenu", true);
		Assert.Equal(shown, new[] { Game.Text("missiles fired"), Game.Text("aliens vanquished"), Game.Text("high score"), Game.Text("games played") });
	}

	// A new run of the program: its statics as at start, its statistics read from the file.
	static void Restart() {
		misslesFired.missleFired = aliensVanquished.aliensKilled = gamesPlayed.count = 0;
		gamesPlayed.firstTime = aliensVanquished.firstTime = misslesFired.firstTime = true;
	}

	[Fact]
	public void TheBackgroundScrollsFasterAndWraps() {
		Game.Open("scenegame");
		Transform map = GameObject.Find("map").transform, planet = GameObject.Find("planet").transform;
		Assert.True(map.position.y < -1);
		float planetY = planet.position.y;
		Game.Frames(1);
		Assert.True(planetY - planet.position.y > 0.01f);
		Game.Frames(13);
		Assert.Equal(18, map.position.y);
		planet.position = new Vector3(0, -49.99f, 0);
		Game.Frames(1);
		// The planet, just above -50, wraps back to 18 in one frame.
		Assert.Equal(18, planet.position.y);
	}

	[Fact]
	public void EscapeSavesTheStatisticsAndQuits() {
		string output = Game.Run("key Escape\nwait 3\nshow\n");
		// Escape quits on the first frame, so wait stops early and the loop ends before show is
		// read.
		Assert.Equal("", output);
		Assert.Contains("gamesPlayedText=", File.ReadAllText(PlayerPrefs.path));
	}
}
