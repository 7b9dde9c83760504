// The host's part in place of the Unity player: plays the scenes that Scenes.cs builds, from
// typed input, and prints what the screen would show.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Drives the engine one line of input at a time. Construction loads the title scene. Each frame
/// count then runs that many frames with the given keys held, and prints a status line.
/// </summary>
public class Host {
	readonly TextWriter output;
	/// <summary>
	/// Set only through Engine.quit. Once it is true, Run stops reading lines and Do stops its
	/// frame loop.
	/// </summary>
	public bool quit;

	/// <summary>
	/// Reset must come first so the scene starts at time 0 with no keys held. buildScene must be
	/// set before LoadScene(0), because LoadScene calls it to build the title.
	/// </summary>
	public Host (TextWriter output) {
		this.output = output;
		Engine.Reset();
		// 1920 by 1080 is the full 16:9 view that the talk box parts are laid out for.
		Screen.width = 1920;
		Screen.height = 1080;
		Engine.buildScene = Scenes.Build;
		Engine.quit = () => quit = true;
		Engine.log = s => output.WriteLine(s);
		Engine.LoadScene(0);
	}

	public static void Main () {
		new Host(Console.Out).Run(Console.In);
	}

	public void Run (TextReader input) {
		string line;
		while (!quit && (line = input.ReadLine()) != null) Do(line);
	}

	/// <summary>"N key key ...", "screen W H" or "show NAME"; blank and # lines are skipped.</summary>
	public void Do (string line) {
		// Splitting on spaces and tabs with empty entries dropped turns "  3  left  jump" into 3,
		// left and jump.
		string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#")) return;
		if (words[0] == "screen") {
			Screen.width = int.Parse(words[1]);
			Screen.height = int.Parse(words[2]);
		} else if (words[0] == "show") {
			Show(string.Join(" ", words.Skip(1)));
		} else {
			// Any other first word must be a number, or int.Parse throws. For example, "50 right
			// jump" holds right and jump for 50 frames of 0.02 s each, one second at time scale 1.
			// "0" only prints the status.
			int frames = int.Parse(words[0]);
			for (int i = 0; i < frames && !quit; i++) {
				Engine.Hold(words.Skip(1));
				Engine.Frame();
			}
			Status();
		}
	}

	void Status () {
		string line = string.Format("t={0:0.00} scene={1}", Time.time, Application.loadedLevel);
		var hero = GameObject.Find("Character");
		// The hero parts exist only in scene 1, where Shared builds _GUI together with Character,
		// so the _GUI lookup is taken to succeed whenever the hero is found.
		if (hero != null) {
			var storage = GameObject.Find("_GUI").GetComponent<progressStorage>();
			var health = hero.GetComponent<heroHealth>();
			var control = hero.GetComponent<BananaControl>();
			line += string.Format(" level={0} hero={1} facing={2} hp={3}/{4} dead={5} gun={6} cuffs={7} badge={8}",
				storage.currentLevel.name, hero.transform.position, control.facingRight ? "right" : "left", health.hp, health.maxhp,
				health.dead, control.gunOut, control.cuffsOut, hero.transform.Find("badgeSmall").gameObject.activeSelf);
		}
		Camera cam = Camera.main;
		if (cam != null) line += string.Format(" cam={0} size={1} rect={2}", cam.transform.position, cam.orthographicSize, cam.rect);
		var camControl = cam == null ? null : cam.GetComponent<CameraControl>();
		if (camControl != null) line += " track=" + camControl.currentTrack;
		var gui = GameObject.Find("_GUI");
		if (gui != null) line += " paused=" + gui.GetComponent<guiManager>().paused;
		var fader = GameObject.Find("_screenFader");
		// Alpha reads 1 just after a transition and falls toward 0 by the fader's speed each
		// second.
		if (fader != null) line += string.Format(" fade={0:0.00}", fader.GetComponent<GUITexture>().color.a);
		output.WriteLine(line);
		// Child 0 of _GUI is the words object. Its Windows line breaks are joined with " / " so
		// each talk prints on one line.
		var box = gui == null ? null : gui.transform.Find("GUI_Speech_TalkBox");
		if (box != null && box.gameObject.activeSelf) output.WriteLine("talk: " + gui.transform.GetChild(0).GetComponent<GUIText>().text.Replace("\r\n", " / "));
		// OnGUI refills these on every frame, so they are the labels of the last frame that ran.
		foreach (string label in Engine.labels) output.WriteLine("label: " + label);
	}

	void Show (string name) {
		// Finds inactive objects too. It then prints each script's public instance fields, leaving
		// out those declared by MonoBehaviour, Behaviour and Component.
		GameObject go = Engine.FindAny(name);
		if (go == null) { output.WriteLine(name + ": not found"); return; }
		output.WriteLine(string.Format("{0}: active={1} pos={2}", name, go.activeInHierarchy, go.transform.position));
		foreach (MonoBehaviour script in go.GetComponents<MonoBehaviour>()) {
			var fields = script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public)
				.Where(f => f.DeclaringType != typeof(MonoBehaviour) && f.DeclaringType != typeof(Behaviour) && f.DeclaringType != typeof(Component))
				.Select(f => f.Name + "=" + Text(f.GetValue(script)));
			output.WriteLine("  " + script.GetType().Name + ": " + string.Join(" ", fields));
		}
	}

	static string Text (object value) {
		// Unity objects are tested by their bool conversion rather than against null, so one that
		// tests false prints "null" instead of its name.
		if (value is UnityEngine.Object) return (UnityEngine.Object)value ? ((UnityEngine.Object)value).name : "null";
		return value == null ? "null" : value.ToString();
	}
}
