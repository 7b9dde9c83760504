// Stand-in for the Unity 4 engine's 2D physics: no physics engine, only axis-aligned boxes,
// gravity and forces, bodies stopped by solid colliders, and trigger and collision messages.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float gravityScale = 1f;
		public float mass = 1f;
		/// <summary>Moved by its velocity alone: no gravity, forces or stops.</summary>
		public bool isKinematic;
		internal Vector2 force;
		public void AddForce (Vector2 f) { force = force + f; }
	}

	public class Collider2D : Component {
		public bool isTrigger;
		public bool enabled = true;

		internal virtual Vector2 Extent { get { return Vector2.zero; } }
		internal bool Live { get { return enabled && !destroyed && gameObject.activeInHierarchy; } }
		internal Vector2 Min { get { return (Vector2)transform.position - Half; } }
		internal Vector2 Max { get { return (Vector2)transform.position + Half; } }
		Vector2 Half { get { Vector3 s = transform.lossyScale; return new Vector2(Math.Abs(Extent.x * s.x), Math.Abs(Extent.y * s.y)) / 2; } }

		/// <summary>The nearest Rigidbody2D on this object or above it.</summary>
		public Rigidbody2D attachedRigidbody {
			get {
				for (Transform t = transform; t != null; t = t.parent) {
					var b = t.GetComponent<Rigidbody2D>();
					if (b) return b;
				}
				return null;
			}
		}

		public bool OverlapPoint (Vector2 p) {
			Vector2 min = Min, max = Max;
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
		}
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 Extent { get { return size; } }
	}

	/// <summary>Counts as its square.</summary>
	public class CircleCollider2D : Collider2D {
		public float radius = 0.5f;
		internal override Vector2 Extent { get { return new Vector2(radius * 2, radius * 2); } }
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public struct RaycastHit2D {
		public Collider2D collider;
		public float fraction;
		public Transform transform { get { return collider ? collider.transform : null; } }
		public static implicit operator bool (RaycastHit2D hit) { return hit.collider; }
	}

	public static class Physics2D {
		const float Touch = 0.01f;
		/// <summary>
		/// Fixed at the default of Unity's Physics2D.gravity; Unity lets scripts change that value,
		/// but nothing here can.
		/// </summary>
		static readonly Vector2 gravity = new Vector2(0, -9.81f);
		internal static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		/// <summary>The pairs that met while moving this step, though one may have moved on since.</summary>
		static HashSet<(Collider2D, Collider2D)> met = new HashSet<(Collider2D, Collider2D)>();

		static bool Overlaps (Collider2D a, Collider2D b, float slack) {
			Vector2 amin = a.Min, amax = a.Max, bmin = b.Min, bmax = b.Max;
			return amin.x < bmax.x + slack && bmin.x < amax.x + slack && amin.y < bmax.y + slack && bmin.y < amax.y + slack;
		}

		internal static void Step (float dt) {
			var live = Engine.colliders.FindAll(c => c.Live);
			var bodies = new List<Rigidbody2D>();
			var owner = new Dictionary<Collider2D, Rigidbody2D>();
			foreach (Collider2D c in live) {
				owner[c] = c.attachedRigidbody;
			}
			foreach (Rigidbody2D b in Engine.objects.ConvertAll(g => g.GetComponent<Rigidbody2D>())) {
				if (b && b.gameObject.activeInHierarchy) bodies.Add(b);
			}
			foreach (Rigidbody2D b in bodies) {
				if (!b.isKinematic) b.velocity = b.velocity + gravity * (b.gravityScale * dt) + b.force / b.mass * dt;
				b.force = Vector2.zero;
			}
			foreach (Rigidbody2D b in bodies) {
				if (!b) continue;
				Vector2 move = b.velocity * dt;
				if (b.isKinematic) {
					foreach (Rigidbody2D rider in Riders(b, bodies, live, owner)) rider.transform.position += (Vector3)move;
					b.transform.position += (Vector3)move;
					continue;
				}
				var mine = live.FindAll(c => owner[c] == b && !c.isTrigger);
				// Colliders of other bodies count here as fixed walls: this body stops against
				// them but never pushes them, and stopping gives no bounce or friction, unlike
				// Unity's physics, where dynamic bodies push each other.
				var solid = live.FindAll(c => owner[c] != b && !c.isTrigger);
				MoveAxis(b, mine, solid, new Vector2(move.x, 0));
				MoveAxis(b, mine, solid, new Vector2(0, move.y));
			}
			Contacts(live, owner);
		}

		/// <summary>Bodies standing on top of the platform body.</summary>
		static List<Rigidbody2D> Riders (Rigidbody2D platform, List<Rigidbody2D> bodies, List<Collider2D> live, Dictionary<Collider2D, Rigidbody2D> owner) {
			var riders = new List<Rigidbody2D>();
			foreach (Collider2D top in live.FindAll(c => owner[c] == platform && !c.isTrigger)) {
				foreach (Collider2D c in live) {
					Rigidbody2D b = owner[c];
					if (b && b != platform && !b.isKinematic && !c.isTrigger && !riders.Contains(b) && Overlaps(c, top, Touch)
						&& Math.Abs(c.Min.y - top.Max.y) < Touch) riders.Add(b);
				}
			}
			return riders;
		}

		/// <summary>Moves the body along one axis; a solid collider that it moves into stops it there
		/// and zeroes that part of its velocity.</summary>
		static void MoveAxis (Rigidbody2D b, List<Collider2D> mine, List<Collider2D> solid, Vector2 move) {
			if (move.x == 0 && move.y == 0) return;
			b.transform.position += (Vector3)move;
			foreach (Collider2D c in mine) {
				foreach (Collider2D s in solid) {
					if (!Overlaps(c, s, -0.0001f)) continue;
					Vector2 push = move.x > 0 ? new Vector2(s.Min.x - c.Max.x, 0) : move.x < 0 ? new Vector2(s.Max.x - c.Min.x, 0)
						: move.y > 0 ? new Vector2(0, s.Min.y - c.Max.y) : new Vector2(0, s.Max.y - c.Min.y);
					if (Math.Abs(push.x) > Math.Abs(move.x) + 0.0001f || Math.Abs(push.y) > Math.Abs(move.y) + 0.0001f) continue;
					b.transform.position += (Vector3)push;
					met.Add((c, s));
					b.velocity = move.x != 0 ? new Vector2(0, b.velocity.y) : new Vector2(b.velocity.x, 0);
				}
			}
		}

		/// <summary>Enter, stay and exit messages for each touching pair with a body on one side.</summary>
		static void Contacts (List<Collider2D> live, Dictionary<Collider2D, Rigidbody2D> owner) {
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < live.Count; i++) {
				for (int j = i + 1; j < live.Count; j++) {
					Collider2D a = live[i], c = live[j];
					if ((!owner[a] && !owner[c]) || (owner[a] && owner[a] == owner[c])) continue;
					if (Overlaps(a, c, Touch) || met.Contains((a, c)) || met.Contains((c, a))) now.Add((a, c));
				}
			}
			foreach (var pair in now) {
				Collider2D a = pair.Item1, c = pair.Item2;
				bool trigger = a.isTrigger || c.isTrigger;
				bool fresh = !touching.Contains(pair);
				if (trigger) {
					Tell(a, owner, fresh ? "OnTriggerEnter2D" : "OnTriggerStay2D", c);
					Tell(c, owner, fresh ? "OnTriggerEnter2D" : "OnTriggerStay2D", a);
				} else if (fresh) {
					Tell(a, owner, "OnCollisionEnter2D", Hit(c, owner));
					Tell(c, owner, "OnCollisionEnter2D", Hit(a, owner));
				}
			}
			foreach (var pair in touching) {
				if (now.Contains(pair) || !pair.Item1.Live || !pair.Item2.Live || !(pair.Item1.isTrigger || pair.Item2.isTrigger)) continue;
				Tell(pair.Item1, owner, "OnTriggerExit2D", pair.Item2);
				Tell(pair.Item2, owner, "OnTriggerExit2D", pair.Item1);
			}
			touching = now;
			met.Clear();
		}

		static Collision2D Hit (Collider2D other, Dictionary<Collider2D, Rigidbody2D> owner) {
			return new Collision2D { gameObject = owner[other] ? owner[other].gameObject : other.gameObject };
		}

		static void Tell (Collider2D c, Dictionary<Collider2D, Rigidbody2D> owner, string message, object arg) {
			if (!c.Live) return;
			Engine.SendToObject(c.gameObject, message, arg);
			Rigidbody2D b;
			owner.TryGetValue(c, out b);
			if (b && b.gameObject != c.gameObject) Engine.SendToObject(b.gameObject, message, arg);
		}

		/// <summary>The nearest enabled collider of an active object on a layer in the mask that the
		/// segment touches; a hit that is false when there is none.</summary>
		public static RaycastHit2D Linecast (Vector2 start, Vector2 end, int layerMask) {
			var best = new RaycastHit2D { fraction = 2 };
			Vector2 d = end - start;
			foreach (Collider2D c in Engine.colliders) {
				if (!c.Live || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float t0 = 0, t1 = 1;
				if (!Slab(start.x, d.x, c.Min.x, c.Max.x, ref t0, ref t1) || !Slab(start.y, d.y, c.Min.y, c.Max.y, ref t0, ref t1)) continue;
				if (t0 < best.fraction) best = new RaycastHit2D { collider = c, fraction = t0 };
			}
			return best.collider ? best : new RaycastHit2D();
		}

		static bool Slab (float p, float d, float min, float max, ref float t0, ref float t1) {
			if (Math.Abs(d) < 1e-9f) return p >= min && p <= max;
			float a = (min - p) / d, b = (max - p) / d;
			t0 = Math.Max(t0, Math.Min(a, b));
			t1 = Math.Min(t1, Math.Max(a, b));
			return t0 <= t1;
		}

		public static Collider2D[] OverlapPointAll (Vector2 point, int layerMask) {
			return Engine.colliders.FindAll(c => c.Live && (layerMask & (1 << c.gameObject.layer)) != 0 && c.OverlapPoint(point)).ToArray();
		}
	}
}
