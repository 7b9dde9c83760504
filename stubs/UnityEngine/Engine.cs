// Stand-in for the Unity 4 engine: the player loop that the host drives one frame at a time,
// scene loading, messages found by name, coroutines and timed destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine {
	public static class Engine {
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static List<Collider2D> colliders = new List<Collider2D>();
		internal static List<Coroutine> routines = new List<Coroutine>();
		static List<KeyValuePair<Object, double>> destroys = new List<KeyValuePair<Object, double>>();
		static Dictionary<Type, Dictionary<string, MethodInfo>> methods = new Dictionary<Type, Dictionary<string, MethodInfo>>();
		internal static bool loading;
		internal static int frame;
		internal static double time;
		internal static HashSet<string> held = new HashSet<string>(), last = new HashSet<string>();
		internal static int levelToLoad = -1;

		/// <summary>The host's part: builds the objects of a scene by its index.</summary>
		public static Action<int> buildScene;
		public static Action quit;
		public static Action<string> log = Console.WriteLine;
		/// <summary>The GUI labels drawn in the last frame.</summary>
		public static List<string> labels = new List<string>();

		/// <summary>Keys held this frame: left right up down jump fire pause return.</summary>
		public static void Hold (IEnumerable<string> keys) {
			last = held;
			held = new HashSet<string>(keys);
		}

		/// <summary>Starts the player anew: time at 0, no keys held.</summary>
		public static void Reset () {
			frame = 0; time = 0;
			Time.time = Time.deltaTime = 0; Time.timeScale = 1;
			held.Clear(); last.Clear();
			levelToLoad = -1;
		}

		/// <summary>An object by name or path, active or not, in the scene.</summary>
		public static GameObject FindAny (string name) { return GameObject.Find(name, false); }

		/// <summary>Destroys the scene and builds scene index level in its place.</summary>
		public static void LoadScene (int level) {
			foreach (GameObject go in objects) go.destroyed = true;
			foreach (MonoBehaviour s in scripts) s.destroyed = true;
			objects.Clear(); scripts.Clear(); colliders.Clear(); routines.Clear(); destroys.Clear();
			Physics2D.touching.Clear();
			Application.loadedLevel = level;
			loading = true;
			buildScene(level);
			loading = false;
			foreach (GameObject go in objects.ToArray()) {
				if (go.transform.parent == null) Activate(go);
			}
		}

		internal static void Register (Component c) {
			if (c is MonoBehaviour) scripts.Add((MonoBehaviour)c);
			if (c is Collider2D) colliders.Add((Collider2D)c);
		}

		static bool Live (MonoBehaviour s) { return !s.destroyed && s.enabled && s.gameObject.activeInHierarchy; }

		public static void Frame () {
			frame++;
			float dt = 0.02f * Time.timeScale;
			time += dt;
			Time.deltaTime = dt;
			Time.time = (float)time;
			foreach (MonoBehaviour s in scripts.ToArray()) {
				if (Live(s) && !s.started) { s.started = true; Send(s, "Start"); }
			}
			if (dt > 0) {
				Broadcast("FixedUpdate");
				Physics2D.Step(dt);
			}
			Broadcast("Update");
			foreach (Coroutine c in routines.ToArray()) {
				if (!c.done && c.resumeFrame < frame && time >= c.resumeAt - 1e-6 && c.owner.gameObject.activeInHierarchy) Resume(c);
			}
			routines.RemoveAll(c => c.done);
			Broadcast("LateUpdate");
			labels.Clear();
			Broadcast("OnGUI");
			foreach (var d in destroys.ToArray()) {
				if (d.Value <= time + 1e-6) { destroys.Remove(d); DestroyNow(d.Key); }
			}
			scripts.RemoveAll(s => s.destroyed);
			colliders.RemoveAll(c => c.destroyed);
			if (levelToLoad >= 0) { int l = levelToLoad; levelToLoad = -1; LoadScene(l); }
		}

		static void Broadcast (string message) {
			foreach (MonoBehaviour s in scripts.ToArray()) {
				if (Live(s) && s.started) Send(s, message);
			}
		}

		/// <summary>Calls the method by name on the script's class or the nearest base class that
		/// declares it, private ones included; null when there is none.</summary>
		internal static object Send (MonoBehaviour s, string message, params object[] args) {
			Type type = s.GetType();
			if (!methods.TryGetValue(type, out var table)) methods[type] = table = new Dictionary<string, MethodInfo>();
			if (!table.TryGetValue(message, out MethodInfo m)) {
				for (Type t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType) {
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly).FirstOrDefault(x => x.Name == message);
				}
				table[message] = m;
			}
			if (m == null) return null;
			try {
				return m.Invoke(s, m.GetParameters().Length == 0 ? null : args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				return null;
			}
		}

		/// <summary>Sends a message to every script of the object, as an animation event does.</summary>
		internal static void SendToObject (GameObject go, string message, params object[] args) {
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour && !c.destroyed && go.activeInHierarchy) Send((MonoBehaviour)c, message, args);
			}
		}

		internal static Coroutine StartRoutine (MonoBehaviour owner, string name, IEnumerator routine) {
			var c = new Coroutine { owner = owner, name = name, routine = routine };
			if (routine == null || !owner.gameObject.activeInHierarchy) return c;
			routines.Add(c);
			Resume(c);
			return c;
		}

		static void Resume (Coroutine c) {
			if (!c.routine.MoveNext()) { c.done = true; return; }
			c.resumeFrame = frame;
			var wait = c.routine.Current as WaitForSeconds;
			c.resumeAt = wait == null ? 0 : time + wait.seconds;
		}

		/// <summary>Awake (once) and OnEnable for the scripts of an object that became active and of
		/// its active children.</summary>
		internal static void Activate (GameObject go) {
			if (loading || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToArray()) {
				var s = c as MonoBehaviour;
				if (s == null || s.destroyed || !go.activeInHierarchy) continue;
				if (!s.awoken) { s.awoken = true; Send(s, "Awake"); }
				if (s.enabled && go.activeInHierarchy) Send(s, "OnEnable");
			}
			foreach (Transform t in go.transform.children.ToArray()) Activate(t.gameObject);
		}

		/// <summary>OnDisable for the scripts of an object that went inactive and of its children,
		/// whose coroutines stop.</summary>
		internal static void Deactivate (GameObject go) {
			foreach (Component c in go.components.ToArray()) {
				var s = c as MonoBehaviour;
				if (s == null || s.destroyed) continue;
				foreach (Coroutine r in routines) if (r.owner == s) r.done = true;
				if (s.enabled && s.awoken) Send(s, "OnDisable");
			}
			foreach (Transform t in go.transform.children.ToArray()) {
				if (t.gameObject.activeSelf) Deactivate(t.gameObject);
			}
		}

		internal static void DestroyAt (Object obj, double at) {
			if (obj) destroys.Add(new KeyValuePair<Object, double>(obj, at));
		}

		static void DestroyNow (Object obj) {
			if (!obj) return;
			var go = obj as GameObject;
			if (go == null) {
				var c = (Component)obj;
				var s = c as MonoBehaviour;
				if (s != null && s.awoken) Send(s, "OnDestroy");
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			if (go.activeInHierarchy) Deactivate(go);
			if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
			Tear(go);
		}

		static void Tear (GameObject go) {
			foreach (Component c in go.components) {
				var s = c as MonoBehaviour;
				if (s != null && s.awoken) Send(s, "OnDestroy");
				c.destroyed = true;
			}
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform t in go.transform.children.ToArray()) Tear(t.gameObject);
		}
	}
}
