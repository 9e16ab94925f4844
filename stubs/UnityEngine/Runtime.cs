// Stand-in for the engine's player loop: the world of live objects, the input that the host
// feeds it, and one frame of Start, mouse messages, Update, physics, triggers, destroys and
// scene loads.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Runtime {
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(GameObject obj, float due)> destroys = new List<(GameObject, float)>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

		// A GameObject kept out of the world, for Instantiate to copy.
		public static GameObject Prefab(string name) {
			GameObject prefab = new GameObject(name);
			objects.Remove(prefab);
			return prefab;
		}

		// The pointer, in screen pixels from the bottom left, and the keys.
		public static void Press(float x, float y) { Move(x, y); Input.pressed = true; }

		public static void Move(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

		public static void Release() { Input.released = true; }

		public static void Key(KeyCode key) { Input.keyPressed = key; }

		public static void Frame() {
			Time.frameCount++;
			Input.keyDown = Input.keyPressed;
			Input.keyPressed = null;
			string mouseMessage = Input.pressed ? "OnMouseDown" : Input.released ? "OnMouseUp" : Input.held ? "OnMouseDrag" : null;
			if (Input.pressed) Input.held = true;
			else if (Input.released) Input.held = Input.released = false;
			Input.pressed = false;
			List<MonoBehaviour> behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started)) {
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			if (mouseMessage != null) foreach (MonoBehaviour behaviour in behaviours) Send(behaviour, mouseMessage);
			foreach (MonoBehaviour behaviour in behaviours) Send(behaviour, "Update");
			float dt = Time.deltaTime * Time.timeScale;
			foreach (Rigidbody2D body in objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null)) {
				Vector2 v = body.velocity;
				v.x = (v.x + body.force.x * dt) / (1 + body.drag * dt);
				v.y = (v.y + (body.force.y - 9.81f * body.gravityScale) * dt) / (1 + body.drag * dt);
				body.velocity = v;
				body.force = new Vector2(0, 0);
				body.transform.position = new Vector3(body.transform.position.x + v.x * dt, body.transform.position.y + v.y * dt, body.transform.position.z);
			}
			Triggers();
			Time.time += dt;
			foreach ((GameObject obj, float due) in destroys.FindAll(d => d.due <= Time.time)) objects.Remove(obj);
			destroys.RemoveAll(d => d.due <= Time.time);
			Input.keyDown = null;
			LoadPendingScene();
		}

		// Two enabled circles that begin to overlap send OnTriggerEnter2D to both sides.
		static void Triggers() {
			List<Collider2D> colliders = objects.Select(o => o.GetComponent<Collider2D>()).Where(c => c != null && c.enabled).ToList();
			HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider2D a = colliders[i], b = colliders[j];
					float dx = a.transform.position.x - b.transform.position.x, dy = a.transform.position.y - b.transform.position.y;
					float reach = a.radius * System.Math.Abs(a.transform.localScale.x) + b.radius * System.Math.Abs(b.transform.localScale.x);
					if (dx * dx + dy * dy >= reach * reach) continue;
					touching.Add((a, b));
					if (contacts.Contains((a, b))) continue;
					foreach (MonoBehaviour behaviour in a.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, "OnTriggerEnter2D", b);
					foreach (MonoBehaviour behaviour in b.gameObject.components.OfType<MonoBehaviour>().ToList()) Send(behaviour, "OnTriggerEnter2D", a);
				}
			}
			contacts = touching;
		}

		// Messages are found by name, public or not; a behaviour without one is passed over.
		static void Send(MonoBehaviour behaviour, string message, params object[] args) {
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null) method.Invoke(behaviour, args);
		}

		// A scene asked for by SceneManager.LoadScene replaces every live object; a drag or release
		// of a press on the old scene reaches nothing.
		public static void LoadPendingScene() {
			if (SceneManager.pending == null) return;
			Input.held = Input.released = false;
			objects.Clear();
			destroys.Clear();
			contacts.Clear();
			SceneManager.current = SceneManager.pending;
			SceneManager.pending = null;
			SceneManager.scenes[SceneManager.current]();
		}
	}
}
