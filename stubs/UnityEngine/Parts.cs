// Stand-in for the Unity 4 engine: the animator, sound, sprites, GUI, camera, input, time and
// the other services that the scripts call. Nothing is drawn or played: each part keeps its values.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>The controller asset is data from the host: the state each trigger goes to and the
	/// animation events (methods on the object's scripts) that it sends.</summary>
	public class Animator : Behaviour {
		public Dictionary<string, string> states = new Dictionary<string, string>();
		public Dictionary<string, string[]> events = new Dictionary<string, string[]>();
		public Dictionary<string, object> values = new Dictionary<string, object>();
		public string state = "Idle";
		public float speed = 1f;

		internal override Component Clone () {
			var a = (Animator)base.Clone();
			a.values = new Dictionary<string, object>(values);
			return a;
		}

		public void SetTrigger (string name) {
			values[name] = true;
			if (!enabled) return;
			string next;
			if (states.TryGetValue(name, out next)) state = next;
			string[] sent;
			if (events.TryGetValue(name, out sent)) {
				foreach (string m in sent) Engine.SendToObject(gameObject, m);
			}
		}
		public void SetFloat (string name, float value) { values[name] = value; }
		public void SetBool (string name, bool value) { values[name] = value; }
		public void Play (string stateName) { state = stateName; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo (int layer) { return new AnimatorStateInfo { name = state }; }
	}

	public struct AnimatorStateInfo {
		internal string name;
		public bool IsName (string n) { return n == name || n == "Base Layer." + name; }
	}

	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Sprite : Object { }

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public bool loop, playOnAwake = true;
		public bool isPlaying { get; private set; }
		public void Play () { isPlaying = true; }
		public void Stop () { isPlaying = false; }
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position, float volume = 1f) { }
	}

	public class ParticleSystem : Component {
		public void Play (bool withChildren = true) { }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public int sortingOrder;
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
	}

	/// <summary>GUI elements sit in viewport units: transform position and scale from 0 to 1.</summary>
	public class GUIText : Behaviour {
		public string text = "";
	}

	public class GUITexture : Behaviour {
		public Texture texture;
		public Color color = Color.white;
	}

	public class GUIStyle { }

	public static class GUI {
		public static void Label (Rect position, string text, GUIStyle style) { Engine.labels.Add(text); }
	}

	public class Camera : Behaviour {
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5f;
		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main {
			get {
				foreach (GameObject go in Engine.objects) {
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>()) return go.GetComponent<Camera>();
				}
				return null;
			}
		}
	}

	public static class Screen {
		public static int width = 1920, height = 1080;
		public static bool showCursor = true;
	}

	public static class Application {
		public static int loadedLevel;
		/// <summary>The scene is built anew at the end of the frame.</summary>
		public static void LoadLevel (int index) { Engine.levelToLoad = index; }
		public static void Quit () { if (Engine.quit != null) Engine.quit(); }
	}

	public static class Time {
		public static float time, deltaTime;
		public static float timeScale = 1f;
	}

	/// <summary>Answers from the keys that the host holds this frame.</summary>
	public static class Input {
		static readonly Dictionary<string, string> buttons = new Dictionary<string, string> { { "Jump", "jump" }, { "Fire1", "fire" }, { "Pause", "pause" } };
		static float Key (string k) { return Engine.held.Contains(k) ? 1 : 0; }
		public static float GetAxis (string axis) {
			return axis == "Horizontal" ? Key("right") - Key("left") : axis == "Vertical" ? Key("up") - Key("down") : 0;
		}
		public static bool GetButtonDown (string button) { return GetKeyDown(buttons[button]); }
		public static bool GetButtonUp (string button) { return !Engine.held.Contains(buttons[button]) && Engine.last.Contains(buttons[button]); }
		public static bool GetKeyDown (string key) { return Engine.held.Contains(key) && !Engine.last.Contains(key); }
	}

	public static class Debug {
		public static void Log (object message) { Engine.log(message.ToString()); }
	}
}
