// Stand-in for the engine's core types (UnityEngine): only the members that the game's scripts
// and the start call. Objects, components and the values they hold; the frame loop is Runtime.cs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public class Object {
		/// <summary>
		/// In this stub the rotation argument is ignored and the copy keeps the source's name,
		/// unlike Unity, which applies the rotation and appends "(Clone)" to the name.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			GameObject copy = new GameObject(source.name) { tag = source.tag };
			copy.components.Clear();
			foreach (Component component in source.components) {
				Component clone = component.Clone();
				clone.gameObject = copy;
				copy.components.Add(clone);
				if (clone is Transform transform) copy.transform = transform;
				if (clone is Renderer renderer) renderer.material = new Material { color = renderer.material.color };
			}
			copy.transform.position = position;
			return original is GameObject ? copy as T : copy.GetComponent(original.GetType()) as T;
		}

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>
		/// This stub casts its argument to GameObject, so passing a component throws, unlike Unity,
		/// which destroys just that component.
		/// </summary>
		public static void Destroy(Object obj, float t) { Runtime.destroys.Add(((GameObject)obj, Time.time + t)); }
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Runtime.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public Component GetComponent(Type type) { return components.Find(type.IsInstanceOfType); }

		public T GetComponent<T>() where T : Component { return GetComponent(typeof(T)) as T; }

		public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

		public static GameObject Find(string name) { return Runtime.objects.Find(o => o.name == name); }
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }


		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }

		public Component[] GetComponents(Type type) { return gameObject.GetComponents(type); }

		internal Component Clone() { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component {
		/// <summary>
		/// In this stub only Triggers reads this flag, and Runtime.Frame still sends Update to a
		/// disabled MonoBehaviour, unlike Unity, which skips it.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print(object message) { Console.Error.WriteLine(message); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public struct Vector2 {
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = new Vector3(target.x - current.x, target.y - current.y, target.z - current.z);
			float distance = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			if (distance <= maxDistanceDelta) return target;
			float step = maxDistanceDelta / distance;
			return new Vector3(current.x + d.x * step, current.y + d.y * step, current.z + d.z * step);
		}

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion();
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static readonly Color grey = new Color(0.5f, 0.5f, 0.5f, 1);
		public static readonly Color magenta = new Color(1, 0, 1, 1);
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		// Both ends can be drawn; the larger may come first.
		public static float Range(float min, float max) { return min + random.Next(0x1000001) / (float)0x1000000 * (max - min); }

		// The max is left out; given the larger first, the draw lies above max, up to min.
		public static int Range(int min, int max) { return min <= max ? (min == max ? min : random.Next(min, max)) : random.Next(max + 1, min + 1); }
	}

	public static class Time {
		public static float timeScale = 1;
		/// <summary>
		/// In this stub every frame lasts a fixed 1/60 of a second, unlike Unity, where deltaTime
		/// is the measured time of the last frame.
		/// </summary>
		public static float deltaTime = 1f / 60;
		public static float time;
		public static int frameCount;
	}

	public enum KeyCode { Escape }

	public static class Input {
		public static Vector3 mousePosition;
		internal static bool pressed, released, held;
		internal static KeyCode? keyPressed, keyDown;

		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
	}

	public class Camera : Behaviour {
		public static Camera main { get { return Runtime.objects.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>(); } }

		// A screen of 800 x 600 pixels over an orthographic view of half-height 5.
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			return new Vector3(transform.position.x + (p.x / 800 - 0.5f) * 10 * 800 / 600, transform.position.y + (p.y / 600 - 0.5f) * 10, transform.position.z);
		}
	}

	public static class Cursor {
		public static bool visible = true;
	}

	public static class Application {
		public static bool quitting;

		public static void Quit() {
			PlayerPrefs.Save();
			quitting = true;
		}
	}

	// Held in memory, read from the file by Load and written back by Save, one "key=value" a line.
	public static class PlayerPrefs {
		public static string path = "playerprefs.txt";
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) { return values.TryGetValue(key, out int value) ? value : defaultValue; }

		public static void SetInt(string key, int value) { values[key] = value; }

		public static void Load() {
			values.Clear();
			if (!File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path)) {
				string[] pair = line.Split('=');
				values[pair[0]] = int.Parse(pair[1]);
			}
		}

		public static void Save() { File.WriteAllLines(path, values.Select(pair => pair.Key + "=" + pair.Value)); }
	}

	public class Rigidbody2D : Component {
		public float drag;
		public float gravityScale = 1;
		internal Vector2 velocity, force;

		public void AddForce(Vector2 f) { force = new Vector2(force.x + f.x, force.y + f.y); }

		// Rotation is not modelled here, so a torque turns nothing.
		public void AddTorque(float torque) { }
	}

	public class Collider2D : Behaviour {
		// A circle: this radius times the transform's localScale.x.
		public float radius = 0.5f;
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class Material {
		public Color color = new Color(1, 1, 1, 1);
	}

	public class AudioSource : Behaviour {
		public float volume = 1;

		// Nothing plays here.
		public bool isPlaying { get { return false; } }
	}

	public class Animator : Behaviour {
	}
}
