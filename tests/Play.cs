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

	public static GameObject Obj (string name) { return Engine.FindAny(name); }
	public static T Get<T> (string name) where T : class { return Engine.FindAny(name).GetComponent<T>(); }
	public static Vector3 Pos (string name) { return Engine.FindAny(name).transform.position; }
	public static GameObject Hero { get { return Obj("Character"); } }
	public static progressStorage Storage { get { return Get<progressStorage>("_GUI"); } }
}
