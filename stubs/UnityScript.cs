// Stand-in for the UnityScript runtime's helper that the scripts call.
namespace UnityScript.Lang {
	public static class UnityBuiltins {
		public static int parseInt(string value) { return int.Parse(value); }
	}
}
