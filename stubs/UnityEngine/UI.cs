// Stand-in for the engine's UI text, scene manager and advertisement service: only the members
// that the game's scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		internal static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pending;
		public static string current;

		// The host registers each scene's builder under the scene's name.
		public static void Register(string name, Action build) { scenes[name] = build; }

		// Names match without regard to case; the load happens at the end of the frame.
		public static void LoadScene(string sceneName) {
			pending = scenes.Keys.FirstOrDefault(name => string.Equals(name, sceneName, StringComparison.OrdinalIgnoreCase));
			if (pending == null) Console.Error.WriteLine("Scene '" + sceneName + "' is not registered; nothing loads.");
		}
	}
}

namespace UnityEngine.Advertisements {
	// The ad service is not rebuilt: it shows nothing.
	public static class Advertisement {
		public static void Show() { Console.Error.WriteLine("Advertisement.Show: no ad service here."); }
	}
}
