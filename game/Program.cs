// The start: plays the host's part. It registers the game's scenes, opens the menu and turns
// typed commands, one a line, into the pointer, keys and frames of the stand-in engine.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program {
	const string Commands = "commands: down X Y, move X Y, up, key NAME, play, wait N, show";

	public static void Main() {
		PlayerPrefs.Load();
		Scenes.Register();
		SceneManager.LoadScene("gameMenu");
		// LoadScene only marks the scene as pending, so the menu is built here at once and the
		// first command finds its objects without waiting for a frame.
		Runtime.LoadPendingScene();
		string line;
		// Reading stops at the end of input or once a script's Application.Quit sets quitting.
		while (!Application.quitting && (line = Console.ReadLine()) != null) {
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			try {
				switch (word.Length > 0 ? word[0] : "") {
					case "down": Runtime.Press(Number(word[1]), Number(word[2])); break;
					case "move": Runtime.Move(Number(word[1]), Number(word[2])); break;
					case "up": Runtime.Release(); break;
					case "key": Runtime.Key(Enum.Parse<KeyCode>(word[1])); break;
					// Outside the menu no object is named Play, so this command does nothing
					// there.
					case "play": GameObject.Find("Play")?.GetComponent<main>().LoadGameScene(); break;
					case "wait": for (int i = int.Parse(word[1]); i > 0 && !Application.quitting; i--) Runtime.Frame(); break;
					case "show": Show(); break;
					default: Console.WriteLine(Commands); break;
				}
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException) {
				Console.WriteLine(Commands);
			}
		}
		PlayerPrefs.Save();
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	/// <summary>
	/// Text objects are listed first with their text, then every other live object as "name x y" to
	/// two decimals.
	/// </summary>
	static void Show() {
		Console.WriteLine(SceneManager.current + " frame " + Time.frameCount);
		foreach (GameObject obj in Runtime.objects) {
			Text text = obj.GetComponent<Text>();
			if (text != null) Console.WriteLine(obj.name + ": " + text.text);
		}
		foreach (GameObject obj in Runtime.objects) {
			if (obj.GetComponent<Text>() == null) Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1:F2} {2:F2}", obj.name, obj.transform.position.x, obj.transform.position.y));
		}
	}
}
