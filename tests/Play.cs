// Plays the example host from typed input, as a player would, and reads the scene back.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Play {
	public readonly StringWriter Output = new StringWriter();
	public readonly Host Host;

	/// <summary>Starts at the title, and with start, presses Return into the game and lets the
	/// hero land.</summary>
	public Play (bool start = true) {
		Host = new Host(Output);
		if (start) Type("1 return", "60");
	}

	public Play Type (params string[] lines) {
		foreach (string line in lines) Host.Do(line);
		return this;
	}

	/// <summary>Holds left or right (with any other keys) frame by frame until the hero is past x.</summary>
	public Play WalkTo (float x, string keys = "") {
		for (int i = 0; i < 1000; i++) {
			float at = Hero.transform.position.x;
			if (System.Math.Abs(at - x) < 0.3f) break;
			Host.Do("1 " + (at < x ? "right " : "left ") + keys);
		}
		return this;
	}

	/// <summary>Holds the keys until the hero is taken somewhere else (a jump of over 2 units).</summary>
	public Play Through (string keys) {
		for (int i = 0; i < 100; i++) {
			Vector3 at = Hero.transform.position;
			Host.Do("1 " + keys);
			if ((Hero.transform.position - at).magnitude > 2) break;
		}
		return this;
	}

	/// <summary>From the start, through the front door into the station.</summary>
	public Play ToStation () {
		return WalkTo(3).Through("right up");
	}

	/// <summary>Through the station, taking the badge, gun and cuffs, and out to the road.</summary>
	public Play ToRoad () {
		return ToStation().WalkTo(5).WalkTo(-13).Type("100").Through("left up").Type("100").WalkTo(16).Through("right up");
	}

	/// <summary>On from the road to the strawberry field.</summary>
	public Play ToField () {
		return ToRoad().WalkTo(86).Through("left");
	}

	/// <summary>Waits west of the thug until it walks away east, then runs into its back.</summary>
	public Play Arrest (string name) {
		for (int i = 0; i < 3000 && Obj(name) != null && !Get<AI_Strawberry>(name).arrested; i++) {
			Transform thug = Obj(name).transform;
			bool away = thug.localScale.x < 0 && Hero.transform.position.x < thug.position.x;
			Host.Do(away ? "1 right" : Hero.transform.position.x > 104 ? "1 left" : "1");
		}
		return this;
	}

	/// <summary>On from the field through the building into the moldy lair.</summary>
	public Play ToLair () {
		return ToField().Type("100").WalkTo(218).Through("right up").Type("100").WalkTo(323).Through("right up").Type("100");
	}

	/// <summary>Stands in the boss's range in front of the switches and jumps over the next minion
	/// about half a second before it arrives.</summary>
	public Play Dodge () {
		WalkTo(330.6f);
		for (int i = 0; i < 1000; i++) {
			Transform lair = Obj("moldyLair").transform, minion = null;
			for (int c = 0; c < lair.childCount; c++) {
				if (lair.GetChild(c).name == "thrownBaddie" && lair.GetChild(c).GetComponent<Collider2D>().enabled) minion = lair.GetChild(c);
			}
			if (minion != null) {
				float dx = minion.transform.position.x - Hero.transform.position.x;
				if (dx > 0 && dx < -minion.GetComponent<Rigidbody2D>().velocity.x * 0.45f) return Type("30 jump", "60");
			}
			Host.Do("1");
		}
		return this;
	}

	/// <summary>Dodges three minions into the three switches, and waits for the boss to die.</summary>
	public Play BeatBoss () {
		return ToLair().Dodge().Type("200").Dodge().Type("200").Dodge().Type("200");
	}

	public static GameObject Obj (string name) { return Engine.FindAny(name); }
	public static T Get<T> (string name) where T : class { return Engine.FindAny(name).GetComponent<T>(); }
	public static Vector3 Pos (string name) { return Engine.FindAny(name).transform.position; }
	public static GameObject Hero { get { return Obj("Character"); } }
	public static progressStorage Storage { get { return Get<progressStorage>("_GUI"); } }
}
