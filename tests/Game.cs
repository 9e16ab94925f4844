using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the start does: the start's scenes, frames and input on the stand-in engine.
static class Game {
	static Game() {
		Scenes.Register();
		Console.SetError(TextWriter.Null);
	}

	// Loads a scene and runs its first frame; a new statistics file unless kept.
	public static void Open(string scene, bool keepStatistics = false) {
		if (!keepStatistics) PlayerPrefs.path = Path.GetTempFileName();
		PlayerPrefs.Load();
		Reset();
		SceneManager.LoadScene(scene);
		Runtime.LoadPendingScene();
		Runtime.Frame();
	}

	// Runs the program itself on typed commands and returns what it prints.
	public static string Run(string input) {
		PlayerPrefs.path = Path.GetTempFileName();
		Reset();
		TextWriter output = new StringWriter(), console = Console.Out;
		Console.SetIn(new StringReader(input));
		Console.SetOut(output);
		Program.Main();
		Console.SetOut(console);
		return output.ToString();
	}

	// The scripts' statics carry over between scenes and runs, so those that a test relies on are
	// set to a known start, and frames count from 0 as in a new run.
	static void Reset() {
		Application.quitting = alienCreator._bossBattle = mouse._mouseFire = false;
		alien._alienHitPoint = 500;
		ship._hitPoints = 1000;
		mouse._x = 0;
		mouse._y = -3;
		Time.frameCount = 0;
	}

	public static void Frames(int n) {
		for (int i = 0; i < n; i++) Runtime.Frame();
	}

	public static List<GameObject> Named(string name) { return Runtime.objects.FindAll(o => o.name == name); }

	public static List<GameObject> Tagged(string tag) { return Runtime.objects.FindAll(o => o.tag == tag); }

	public static T Part<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	public static string Text(string name) { return Part<UnityEngine.UI.Text>(name).text; }

	public static GameObject Spawn(Transform prefab, Vector3 at) { return UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity).gameObject; }

	// A laser placed so that its next climb brings it onto the target.
	public static void Shoot(GameObject target) { Spawn(Part<laserCreatorScript>("laser creator")._laser, new Vector3(target.transform.position.x, target.transform.position.y - 0.25f, 0)); }

	// No more rocks or meteors, for a test that counts the ship's hits.
	public static void NoRocks() {
		Part<rockCreator>("rock creator")._createRockTimerLimit = Part<meteorCreator>("meteor creator")._createMeteorTimerLimit = float.MaxValue;
	}

	public static Vector3 ShipAt { get { return GameObject.Find("ship").transform.position; } }

	public static Transform AlienLaser { get { return Part<alienCreator>("alien creator")._boss.GetComponent<boss>()._alienLaser; } }
}
