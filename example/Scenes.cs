// The host's part in place of the scene files and prefabs: builds scene 0 (the title) and scene 1
// (the game) in code, wired as the inspector would. Art and sound are blank placeholders.
using System;
using UnityEngine;

public static class Scenes {
	public const int Ground = 8, Hero = 9, Enemy = 10;
	static GameObject gui, cam, hero, fader;
	static GameObject front, station;
	static readonly Sprite arrow = new Sprite { name = "arrow" }, padlock = new Sprite { name = "lock" };
	static progressStorage storage;

	public static void Build (int scene) {
		if (scene == 0) {
			Obj("titleGUI", null, 0, 0, 0, 0, false, "Untagged", 0, typeof(titleGUI));
			Obj("Main Camera", null, 0, 0, 0, 0, false, "MainCamera", 0, typeof(Camera), typeof(titleCam));
			return;
		}
		Shared();
		front = Level("levelpoliceStationFront");
		station = Level("levelPoliceStation");
		PoliceStationFront();
		PoliceStation();
		storage.spawnPoint = front.transform.Find("spawnPoint");
		storage.spawnLevel = storage.currentLevel = front;
		foreach (GameObject level in new[] { station }) level.SetActive(false);
	}

	static GameObject Level (string name) { return Obj(name, null, 0, 0, 0, 0, false, "Untagged", 0); }

	/// <summary>One object: name, parent, local position, box (none when w is 0), tag, layer and
	/// components.</summary>
	public static GameObject Obj (string name, GameObject parent, float x, float y, float w, float h, bool trigger, string tag, int layer, params Type[] parts) {
		var go = new GameObject(name) { tag = tag, layer = layer };
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		if (w > 0) {
			var box = go.AddComponent<BoxCollider2D>();
			box.size = new Vector2(w, h);
			box.isTrigger = trigger;
		}
		foreach (Type part in parts) go.AddComponent(part);
		return go;
	}

	static GameObject Solid (string name, GameObject parent, float x, float y, float w, float h) {
		return Obj(name, parent, x, y, w, h, false, "Untagged", Ground);
	}

	static T Get<T> (GameObject go) where T : class { return go.GetComponent<T>(); }
	static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	static void Shared () {
		gui = Obj("_GUI", null, 0, 0, 0, 0, false, "Untagged", 0, typeof(progressStorage), typeof(_characterStorage), typeof(guiManager));
		storage = Get<progressStorage>(gui);
		var portraits = new Texture[14];
		for (int i = 0; i < portraits.Length; i++) portraits[i] = new Texture { name = "portrait" + i };
		Get<_characterStorage>(gui).portraits = portraits;
		// The talk box parts in viewport units, laid out for a full 16:9 view.
		Obj("words", gui, 0.3f, 0.22f, 0, 0, false, "Untagged", 0, typeof(GUIText)).SetActive(false);
		GameObject portrait = Obj("portrait", gui, 0.08f, 0.05f, 0, 0, false, "Untagged", 0, typeof(GUITexture));
		portrait.transform.localScale = new Vector3(0.15f, 0.25f, 1);
		portrait.SetActive(false);
		GameObject talkBox = Obj("GUI_Speech_TalkBox", gui, 0.05f, 0.02f, 0, 0, false, "Untagged", 0, typeof(GUITexture));
		talkBox.transform.localScale = new Vector3(0.9f, 0.3f, 1);
		talkBox.SetActive(false);

		cam = Obj("CameraMain", null, 0, 0, 0, 0, false, "MainCamera", 0, typeof(Camera), typeof(cameraStorage), typeof(CameraControl), typeof(AudioSource));
		Get<Camera>(cam).orthographicSize = 12;
		Get<CameraControl>(cam).playlist = new[] { Clip("policeTheme"), Clip("stationTheme"), Clip("roadTheme"), Clip("fieldTheme"), Clip("lairTheme"), Clip("bananTheme") };

		hero = Obj("Character", null, 0, 0, 1, 2, false, "Player", Hero, typeof(BananaControl), typeof(heroHealth), typeof(Animator),
			typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(ParticleSystem));
		Obj("badgeSmall", hero, 0.2f, 0.3f, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		Obj("badgeSmall2", hero, 0.2f, 0.3f, 0, 0, false, "Untagged", 0, typeof(Animator), typeof(SpriteRenderer));
		Obj("cuffs", hero, -0.3f, 0, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		GameObject gun = Obj("bananaGun", hero, 0.8f, 0.2f, 0, 0, false, "Untagged", 0, typeof(BananaGun), typeof(ParticleSystem), typeof(SpriteRenderer));
		Obj("accessories_1", hero, 0.5f, 0.2f, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		Get<AudioSource>(Obj("stepLeft", hero, 0, -1, 0, 0, false, "Untagged", 0, typeof(AudioSource))).clip = Clip("stepLeft");
		Get<AudioSource>(Obj("stepRight", hero, 0, -1, 0, 0, false, "Untagged", 0, typeof(AudioSource))).clip = Clip("stepRight");
		GameObject groundCheck = Obj("groundCheck", hero, 0, -1.1f, 0, 0, false, "Untagged", 0);
		var control = Get<BananaControl>(hero);
		control.groundCheck = groundCheck.transform;
		control.whatIsGround = 1 << Ground;
		control.jumpClips = new[] { Clip("jump") };
		Get<heroHealth>(hero).hurtClips = new AudioClip[0];
		Get<BananaGun>(gun).banana = Get<Rigidbody2D>(BananaShotPrefab());
		Get<BananaGun>(gun).shotClips = new AudioClip[0];

		fader = Obj("_screenFader", null, 0, 0, 0, 0, false, "Untagged", 0, typeof(GUITexture), typeof(screenFader));
		Get<GUITexture>(fader).color = new Color(0, 0, 0, 0);
	}

	static GameObject BananaShotPrefab () {
		GameObject splat = Obj("bananaSplat", null, 0, 0, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer), typeof(bananaSplat));
		splat.prefab = true;
		Get<bananaSplat>(splat).splatClips = new AudioClip[0];
		GameObject shot = Obj("bananaShot", null, 0, 0, 0.4f, 0.4f, true, "projectile", 0, typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(bananaShot));
		shot.prefab = true;
		Get<bananaShot>(shot).splat = splat;
		Get<bananaShot>(shot).bananaSprite = Get<SpriteRenderer>(shot);
		return shot;
	}

	static GameObject Point (string name, GameObject parent, float x, float y) {
		return Obj(name, parent, x, y, 0, 0, false, "Untagged", 0);
	}

	/// <summary>A door to next (or, with none, to spawn within the level), with its indicator.</summary>
	static enterArea Door (string name, GameObject level, float x, float y, GameObject next, GameObject spawn, float size, int track) {
		GameObject door = Obj(name, level, x, y, 1.5f, 3, true, "enterArea", 0, typeof(enterArea));
		GameObject indicator = Obj("indicator", door, 0, 2.5f, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		indicator.SetActive(false);
		var area = Get<enterArea>(door);
		area.indicator = indicator;
		area.sprArrow = arrow;
		area.sprLock = padlock;
		area.nextLevelObject = next;
		area.currentLevelObject = level;
		area.heroNextSpawnPoint = spawn.transform;
		area.cameraSize = size;
		area.trackNumber = track;
		area.doorClips = new AudioClip[0];
		return area;
	}

	/// <summary>Someone to talk to: the talk range, with its bouncing prompt above.</summary>
	static textOverhead Speaker (string name, GameObject level, float x, float y, int charNum, int forceConv) {
		GameObject speaker = Obj(name, level, x, y, 3, 3, true, "invisElement", 0, typeof(Animator), typeof(textOverhead), typeof(indicateDialog));
		GameObject prompt = Obj("prompt", speaker, 0, 2.5f, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		prompt.SetActive(false);
		Get<indicateDialog>(speaker).indicator = prompt;
		var talk = Get<textOverhead>(speaker);
		talk.charNum = charNum;
		talk.forceConv = forceConv;
		return talk;
	}

	static void Pickup (string name, GameObject level, float x, float y, Type kind) {
		Obj(name, level, x, y, 1, 1, true, "Untagged", 0, kind, typeof(SpriteRenderer));
	}

	/// <summary>The start level, west of the station: bounds x -10..8, y -0.5..18. Carl stands
	/// outside, the station door is east, and a side door leads round to the east end.</summary>
	static void PoliceStationFront () {
		GameObject level = front;
		Solid("floor", level, 0, -2, 60, 1);
		Solid("wallWest", level, -22, 8, 1, 20);
		Solid("wallEast", level, 22, 8, 1, 20);
		Point("spawnPoint", level, -5, -1);
		Speaker("Carl", level, 0, 0, 6, 0);
		Door("toPoliceStation", level, 5, 0, station, Point("fromFront", station, -12, 29), 8, 1);
		Door("sideDoor", level, -12, 0, null, Point("eastEnd", level, 15, 0), 12, 0);
	}

	/// <summary>The station: bounds x -8..9, y 28..52. Rene, Marty and the pickups on the ground
	/// floor with the stairs up to the Chief's office on the top floor.</summary>
	static void PoliceStation () {
		GameObject level = station;
		level.AddComponent<PoliceStation>();
		Solid("floor", level, 0, 27, 40, 1);
		Solid("topFloor", level, 0, 39, 40, 1);
		Solid("wallWest", level, -18, 40, 1, 30);
		Solid("wallEast", level, 18, 40, 1, 30);
		Door("toFront", level, -15, 29, front, Point("fromStation", front, 2, 0), 12, 0);
		Speaker("Rene", level, -9, 29, 3, 0);
		Speaker("Marty", level, -5, 29, 9, 0);
		Pickup("_pickupBadge", level, -2, 28.5f, typeof(badgePickup));
		Pickup("_pickupBananaGun", level, 1, 28.5f, typeof(bananaGunPickup));
		Pickup("_pickupCuffs", level, 4, 28.5f, typeof(cuffPickup));
		GameObject stairs = Obj("stairs", level, 7, 29, 2, 3, true, "Untagged", 0, typeof(transferCharacter), typeof(indicatorArrow), typeof(Animator));
		GameObject stairsArrow = Obj("arrow", stairs, 0, 2.5f, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		stairsArrow.SetActive(false);
		Get<indicatorArrow>(stairs).arrow = stairsArrow;
		Get<transferCharacter>(stairs).transferPoint = Point("officeLanding", level, 7, 41).transform;
		Speaker("chiefDole", level, 0, 41, 1, 0);
		// The Chief's second talk, for after the boss.
		Speaker("chiefDoleDebrief", level, 14, 29, 1, 1);
		Obj("strawberryBaddie", level, 10, 29, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		Obj("strawberryMoldy", level, 10, 29, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		Get<PoliceStation>(level).tolevelBananLevel = Door("tolevelBananLevel", level, 12, 29, null, Point("bananEntry", level, 12, 29), 10, 5).gameObject;
	}
}
