/*
 * Each test opens the game scene, reaches its creators through the Game helpers, spawns or shoots
 * objects and advances frames, then checks the static state the rules change, such as score, hit
 * points, rock drag and meteor gravity.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the gameplay rests on.
public class RuleTests {
	[Fact]
	public void ARockSplitsIntoTheSmallerSizesThatItsSizeNames() {
		// Entries go by size, so the largest rock (index 0) breaks into four pieces and the
		// smallest breaks into none; the names are sorted so spawn order doesn't matter.
		string[][] fragments = { new[] { "rock2", "rock3", "rock3", "rock4" }, new[] { "rock3", "rock4", "rock4" }, new[] { "rock4", "rock4" }, new string[0] };
		for (int size = 0; size < 4; size++) {
			Game.Open("scenegame");
			rockCreator creator = Game.Part<rockCreator>("rock creator");
			GameObject hit = Game.Spawn(new[] { creator._rock01, creator._rock02, creator._rock03, creator._rock04 }[size], new Vector3(0, 0, 0));
			Game.Frames(1);
			Game.Shoot(hit);
			Game.Frames(1);
			Assert.Equal(fragments[size], Game.Tagged("rock").Select(r => r.name).OrderBy(n => n));
			// Every size is expected to score exactly 25 for one shot.
			Assert.Equal(25, main._score);
		}
	}

	[Fact]
	public void SpeedUpRocksShortensTheSpawnTimeToTwentyThenLowersTheDragToHalf() {
		Game.Open("scenegame");
		rockCreator creator = Game.Part<rockCreator>("rock creator");
		for (int level = 0; level < 14; level++) creator.SpeedUpRocks();
		// The timer stops at 20 on the fifteenth call, and only then does the drag start falling,
		// by 0.05 a call, until it stops at 0.5.
		Assert.Equal((24f, 2.75f), (creator._createRockTimerLimit, rockCreator._rockDrag));
		creator.SpeedUpRocks();
		Assert.Equal(20, creator._createRockTimerLimit);
		Assert.Equal(2.7f, rockCreator._rockDrag, 3);
		for (int level = 0; level < 100; level++) creator.SpeedUpRocks();
		Assert.Equal((20f, 0.5f), (creator._createRockTimerLimit, rockCreator._rockDrag));
	}

	[Fact]
	public void AliensShareOneHitPointPoolThatEachBossRaises() {
		Game.Open("scenegame");
		alienCreator creator = Game.Part<alienCreator>("alien creator");
		// Starting at 50 makes the boss's effect show as a rise to 100.
		alien._alienHitPoint = 50;
		creator.spawnBoss();
		Assert.Equal(100, alien._alienHitPoint);
		GameObject first = Game.Spawn(creator._alienB, new Vector3(-3, 2, 0)), second = Game.Spawn(creator._alienB, new Vector3(-5, 2, 0));
		Game.Shoot(first);
		Game.Frames(1);
		// The pool is shared, so the first shot leaves it above zero and the second shot empties
		// it.
		Assert.Contains(first, Runtime.objects);
		Game.Shoot(second);
		Game.Frames(1);
		Assert.DoesNotContain(second, Runtime.objects);
		Assert.Equal(0, alien._alienHitPoint);
	}

	[Fact]
	public void MeteorsPauseForTheBossAndGrowHeavierPastOneHundredThousandPoints() {
		Game.Open("scenegame");
		alienCreator._bossBattle = true;
		Game.Frames(100);
		Assert.Empty(Game.Named("meteor"));
		alienCreator._bossBattle = false;
		meteorCreator._meteorGravity = 0;
		main._score = 100000;
		Game.Frames(1);
		// Gravity stays at 0 at exactly 100000 and changes only above it.
		Assert.Equal(0, meteorCreator._meteorGravity);
		main._score = 100001;
		Game.Frames(1);
		Assert.InRange(meteorCreator._meteorGravity, 2, 4);
	}
}
