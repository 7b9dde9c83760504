// Stand-in for the Unity 4 engine: objects, the hierarchy, components and scripts, with the
// null rules of destroyed objects and Instantiate/Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		string objName = "";
		internal bool destroyed;
		public virtual string name { get { return objName; } set { objName = value; } }

		public static implicit operator bool (Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static bool operator == (Object a, Object b) {
			if (!a || !b) return !a && !b;
			return ReferenceEquals(a, b);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Plain reference equality: here a destroyed object's Equals(null) is false even though ==
		/// gives true, while Unity's Equals follows the same null rule as ==.
		/// </summary>
		public override bool Equals (object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode () { return base.GetHashCode(); }

		public static void Destroy (Object obj, float t = 0f) { Engine.DestroyAt(obj, Time.time + t); }

		/// <summary>Copies the object of original with its children and components (all fields),
		/// points references inside the copy at the copy, and returns the copy of original.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object>();
			// The copy keeps the source's name exactly; Unity adds "(Clone)" to the copied root's
			// name.
			GameObject copy = CopyTree(source, map);
			foreach (Object o in map.Values) {
				if (o is Component) Remap(o, map);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.Activate(copy);
			return map[original];
		}

		static GameObject CopyTree (GameObject source, Dictionary<Object, Object> map) {
			var copy = new GameObject(source.name, false) { tag = source.tag, layer = source.layer, active = source.active };
			map[source] = copy;
			foreach (Component c in source.components) {
				// Every field is copied as it stands. Remap then points only fields that hold an
				// Object or an Object array at the copy, so a List of objects still names the
				// source's objects; Unity's Instantiate also remaps the references held in
				// serialized lists.
				Component cc = c.Clone();
				cc.gameObject = copy;
				copy.components.Add(cc);
				if (cc is Transform) copy.transform = (Transform)cc;
				map[c] = cc;
				Engine.Register(cc);
			}
			foreach (Transform child in source.transform.children) {
				GameObject cg = CopyTree(child.gameObject, map);
				cg.transform.parentT = copy.transform;
				copy.transform.children.Add(cg.transform);
			}
			return copy;
		}

		static void Remap (Object target, Dictionary<Object, Object> map) {
			for (Type t = target.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object v = f.GetValue(target);
					if (v is Object && map.ContainsKey((Object)v)) {
						f.SetValue(target, map[(Object)v]);
					} else if (v is Object[]) {
						var arr = (Array)((Array)v).Clone();
						for (int i = 0; i < arr.Length; i++) {
							var e = arr.GetValue(i) as Object;
							if (!ReferenceEquals(e, null) && map.ContainsKey(e)) arr.SetValue(map[e], i);
						}
						f.SetValue(target, arr);
					}
				}
			}
		}
	}

	public sealed class GameObject : Object {
		public string tag = "Untagged";
		public int layer;
		internal bool active = true;
		/// <summary>A prefab is a template outside the scene: it and its children are never active.</summary>
		public bool prefab;
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject (string name) : this(name, true) { }
		internal GameObject (string name, bool withTransform) {
			this.name = name;
			Engine.objects.Add(this);
			if (withTransform) AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy {
			get {
				if (destroyed || !active) return false;
				Transform p = transform.parent;
				return p == null ? !prefab : p.gameObject.activeInHierarchy;
			}
		}

		public void SetActive (bool value) {
			if (value == active) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.Activate(this);
			else if (was && !value) Engine.Deactivate(this);
		}

		public T AddComponent<T> () where T : Component, new() { return (T)AddComponent(typeof(T)); }
		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (c is Transform) transform = (Transform)c;
			Engine.Register(c);
			if (c is MonoBehaviour && activeInHierarchy && !Engine.loading) Engine.Activate(this);
			return c;
		}

		public T GetComponent<T> () where T : class {
			foreach (Component c in components) {
				if (c is T && !c.destroyed) return c as T;
			}
			return null;
		}

		public T[] GetComponents<T> () where T : class {
			return components.FindAll(c => c is T && !c.destroyed).ConvertAll(c => c as T).ToArray();
		}

		/// <summary>Components of this object and its active children.</summary>
		public T[] GetComponentsInChildren<T> () where T : class {
			var list = new List<T>();
			Collect(this, list);
			return list.ToArray();
		}
		static void Collect<T> (GameObject go, List<T> list) where T : class {
			foreach (Component c in go.components) {
				if (c is T && !c.destroyed) list.Add(c as T);
			}
			foreach (Transform t in go.transform.children) {
				if (t.gameObject.activeInHierarchy) Collect(t.gameObject, list);
			}
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		/// <summary>An active object by name, "a/b" path or "/root/child" path.</summary>
		public static GameObject Find (string name) { return Find(name, true); }

		/// <summary>With activeOnly, as Find; else any object in the scene, active or not.</summary>
		internal static GameObject Find (string name, bool activeOnly) {
			string[] parts = name.TrimStart('/').Split('/');
			string rest = string.Join("/", parts, 1, parts.Length - 1);
			foreach (GameObject go in Engine.objects.ToArray()) {
				bool shown = activeOnly ? go.activeInHierarchy : !go.transform.root.gameObject.prefab;
				if (go.name != parts[0] || !shown) continue;
				if (name.StartsWith("/") && go.transform.parent != null) continue;
				Transform t = rest.Length == 0 ? go.transform : go.transform.Find(rest);
				if (t != null && (!activeOnly || t.gameObject.activeInHierarchy)) return t.gameObject;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public T GetComponent<T> () where T : class { return gameObject.GetComponent<T>(); }
		public T[] GetComponentsInChildren<T> () where T : class { return gameObject.GetComponentsInChildren<T>(); }

		/// <summary>A field-for-field copy; parts that hold lists get their own.</summary>
		internal virtual Component Clone () { return (Component)MemberwiseClone(); }
	}

	public class Behaviour : Component {
		bool isEnabled = true;
		public bool enabled {
			get { return isEnabled; }
			set {
				if (value == isEnabled) return;
				isEnabled = value;
				var script = this as MonoBehaviour;
				if (script != null && script.awoken && gameObject.activeInHierarchy) Engine.Send(script, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started;

		internal override Component Clone () {
			var c = (MonoBehaviour)base.Clone();
			c.awoken = c.started = false;
			return c;
		}

		public Coroutine StartCoroutine (string methodName) {
			return Engine.StartRoutine(this, methodName, (IEnumerator)Engine.Send(this, methodName));
		}
		public Coroutine StartCoroutine (IEnumerator routine) { return Engine.StartRoutine(this, null, routine); }
		public void StopCoroutine (string methodName) {
			foreach (Coroutine c in Engine.routines) {
				if (c.owner == this && c.name == methodName) c.done = true;
			}
		}
	}

	public sealed class Coroutine {
		internal MonoBehaviour owner;
		internal string name;
		internal IEnumerator routine;
		internal double resumeAt;
		internal int resumeFrame;
		internal bool done;
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	public sealed class Transform : Component {
		Vector3 local;
		Vector3 scale = Vector3.one;
		internal Transform parentT;
		internal List<Transform> children = new List<Transform>();
		/// <summary>
		/// A plain field that turns nothing: position and lossyScale ignore it, while in Unity a
		/// rotation turns the children's positions and directions.
		/// </summary>
		public Quaternion rotation;

		internal override Component Clone () {
			var t = (Transform)base.Clone();
			t.children = new List<Transform>();
			t.parentT = null;
			return t;
		}

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 localScale { get { return scale; } set { scale = value; } }
		public Vector3 lossyScale { get { return parentT == null ? scale : Vector3.Scale(parentT.lossyScale, scale); } }

		/// <summary>The parent's position plus localPosition times the parent's scale.</summary>
		public Vector3 position {
			get { return parentT == null ? local : parentT.position + Vector3.Scale(local, parentT.lossyScale); }
			set {
				if (parentT == null) { local = value; return; }
				Vector3 s = parentT.lossyScale, d = value - parentT.position;
				local = new Vector3(d.x / s.x, d.y / s.y, d.z / s.z);
			}
		}

		/// <summary>Setting the parent keeps the world position.</summary>
		public Transform parent {
			get { return parentT; }
			set {
				Vector3 p = position;
				if (parentT != null) parentT.children.Remove(this);
				parentT = value;
				if (value != null) value.children.Add(this);
				position = p;
			}
		}

		public Transform root { get { return parentT == null ? this : parentT.root; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild (int index) { return children[index]; }

		/// <summary>A child by name or path, inactive ones too.</summary>
		public Transform Find (string path) {
			Transform t = this;
			foreach (string part in path.Split('/')) {
				t = t.children.Find(c => c.gameObject.name == part && !c.destroyed);
				if (t == null) return null;
			}
			return t;
		}
		public Transform FindChild (string path) { return Find(path); }
	}
}
