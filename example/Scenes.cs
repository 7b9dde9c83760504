// The host's part in place of the scene files and prefabs: builds scene 0 (the title) and scene 1
// (the game) in code, wired as the inspector would. Art and sound are blank placeholders.
using System;
using UnityEngine;

/// <summary>
/// Engine.buildScene points here. The static fields hold the objects of the scene being built, so
/// one level's builder can link doors and spawn points into another. Each build of scene 1
/// overwrites them.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Layer numbers. The masks built from them are 1 &lt;&lt; 8 = 256 for Ground, 512 for Hero and
	/// 1024 for Enemy.
	/// </summary>
	public const int Ground = 8, Hero = 9, Enemy = 10;
	/// <summary>
	/// Shared sets gui, cam, hero and fader. MoldyLair reads hero for the boss's throw target, so
	/// Shared must run before the levels.
	/// </summary>
	static GameObject gui, cam, hero, fader;
	static GameObject front, station, road, field, building2, lair, banan;
	/// <summary>
	/// One arrow sprite and one lock sprite are handed to every door.
	/// </summary>
	static readonly Sprite arrow = new Sprite { name = "arrow" }, padlock = new Sprite { name = "lock" };
	static progressStorage storage;

	/// <summary>
	/// Scene 0 holds only the title objects. Scene 1 runs in a set order: Shared, then all seven
	/// level roots before any contents, because doors put their spawn points into levels built
	/// later, then the contents.
	/// </summary>
	public static void Build (int scene) {
		if (scene == 0) {
			// All sizes are zero, so the title objects get no collider.
			Obj("titleGUI", null, 0, 0, 0, 0, false, "Untagged", 0, typeof(titleGUI));
			Obj("Main Camera", null, 0, 0, 0, 0, false, "MainCamera", 0, typeof(Camera), typeof(titleCam));
			return;
		}
		Shared();
		front = Level("levelpoliceStationFront");
		station = Level("levelPoliceStation");
		road = Level("levelRoadToStrawberry");
		field = Level("levelStrawberry");
		building2 = Level("levelstrawberryBuilding2");
		lair = Level("moldyLair");
		banan = Level("levelBananLevel");
		PoliceStationFront();
		PoliceStation();
		RoadToStrawberry();
		StrawberryField();
		StrawberryBuilding2();
		MoldyLair();
		BananLevel();
		// Found by name under front. This is the Point made in PoliceStationFront, so it must come
		// after that call.
		storage.spawnPoint = front.transform.Find("spawnPoint");
		storage.spawnLevel = storage.currentLevel = front;
		// LoadScene activates only root objects that are active, so these six levels start hidden
		// and their scripts are not woken at load. Only front is left showing.
		foreach (GameObject level in new[] { station, road, field, building2, lair, banan }) level.SetActive(false);
	}

	/// <summary>
	/// A level root is an empty object at the origin. Its children's local positions therefore
	/// equal world positions; for example, the station floor sits at y 27.
	/// </summary>
	static GameObject Level (string name) { return Obj(name, null, 0, 0, 0, 0, false, "Untagged", 0); }

	/// <summary>One object: name, parent, local position, box (none when w is 0), tag, layer and
	/// components.</summary>
	public static GameObject Obj (string name, GameObject parent, float x, float y, float w, float h, bool trigger, string tag, int layer, params Type[] parts) {
		// Tag and layer are set before any component is added.
		var go = new GameObject(name) { tag = tag, layer = layer };
		// The parent is set before the position, so x and y are relative to it. For example,
		// badgeSmall sits 0.2 right of and 0.3 above the hero.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = new Vector3(x, y, 0);
		// A width of 0 means no collider whatever h is. Points and level roots rely on this.
		if (w > 0) {
			var box = go.AddComponent<BoxCollider2D>();
			box.size = new Vector2(w, h);
			box.isTrigger = trigger;
		}
		foreach (Type part in parts) go.AddComponent(part);
		return go;
	}

	/// <summary>
	/// A solid box on the Ground layer. It is what the masks 1 &lt;&lt; Ground below look for.
	/// </summary>
	static GameObject Solid (string name, GameObject parent, float x, float y, float w, float h) {
		return Obj(name, parent, x, y, w, h, false, "Untagged", Ground);
	}

	/// <summary>The controller asset's part: "trigger>state" or "trigger>state>event,event".</summary>
	static Animator States (GameObject go, params string[] map) {
		// Reuses an Animator already added through Obj's parts, so the map is added to it rather
		// than to a second Animator.
		var anim = Get<Animator>(go) ?? go.AddComponent<Animator>();
		foreach (string entry in map) {
			// "Stomp>stomp>stompDamageOn,stompDamageOff" maps trigger Stomp to state stomp with
			// events stompDamageOn and stompDamageOff. Every entry needs at least one '>' or
			// part[1] throws.
			string[] part = entry.Split('>');
			anim.states[part[0]] = part[1];
			if (part.Length > 2) anim.events[part[0]] = part[2].Split(',');
		}
		return anim;
	}

	static T Get<T> (GameObject go) where T : class { return go.GetComponent<T>(); }
	static AudioClip Clip (string name) { return new AudioClip { name = name }; }

	/// <summary>
	/// Builds the objects every level uses: _GUI, camera, hero and fader. The _GUI children must be
	/// created in the order words, portrait, talk box, because guiManager takes children 0 and 1 by
	/// index.
	/// </summary>
	static void Shared () {
		gui = Obj("_GUI", null, 0, 0, 0, 0, false, "Untagged", 0, typeof(progressStorage), typeof(_characterStorage), typeof(guiManager));
		storage = Get<progressStorage>(gui);
		// Portraits 0 to 13. The largest charNum given to a speaker below is 13, for Moe.
		var portraits = new Texture[14];
		for (int i = 0; i < portraits.Length; i++) portraits[i] = new Texture { name = "portrait" + i };
		Get<_characterStorage>(gui).portraits = portraits;
		// The talk box parts in viewport units, laid out for a full 16:9 view.
		Obj("words", gui, 0.3f, 0.22f, 0, 0, false, "Untagged", 0, typeof(GUIText)).SetActive(false);
		// guiManager scales these by the camera rect. With a rect x of 0.125 and width 0.75, the
		// portrait's x of 0.08 becomes 0.125 + 0.08 × 0.75 = 0.185.
		GameObject portrait = Obj("portrait", gui, 0.08f, 0.05f, 0, 0, false, "Untagged", 0, typeof(GUITexture));
		portrait.transform.localScale = new Vector3(0.15f, 0.25f, 1);
		portrait.SetActive(false);
		// This name must match the lookups in guiManager.Awake and Host.Status.
		GameObject talkBox = Obj("GUI_Speech_TalkBox", gui, 0.05f, 0.02f, 0, 0, false, "Untagged", 0, typeof(GUITexture));
		talkBox.transform.localScale = new Vector3(0.9f, 0.3f, 1);
		talkBox.SetActive(false);

		// Tagged MainCamera so Camera.main finds it. Its size 12 matches the size the doors into
		// the front set. The playlist holds six clips, and the track numbers given to doors below
		// run 0 to 5.
		cam = Obj("CameraMain", null, 0, 0, 0, 0, false, "MainCamera", 0, typeof(Camera), typeof(cameraStorage), typeof(CameraControl), typeof(AudioSource));
		Get<Camera>(cam).orthographicSize = 12;
		Get<CameraControl>(cam).playlist = new[] { Clip("policeTheme"), Clip("stationTheme"), Clip("roadTheme"), Clip("fieldTheme"), Clip("lairTheme"), Clip("bananTheme") };

		// A 1 by 2 box, so half its height is 1. groundCheck at y -1.1 sits 0.1 below the bottom
		// edge.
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
		// Equals 256, the layer of every Solid and of the field's moving platform.
		control.whatIsGround = 1 << Ground;
		control.jumpClips = new[] { Clip("jump") };
		// The clip arrays here and below are left empty rather than null.
		Get<heroHealth>(hero).hurtClips = new AudioClip[0];
		// The hero's shot gets a lift of 75. The hitman's gets 0.
		Get<BananaGun>(gun).banana = Get<Rigidbody2D>(ShotPrefab("bananaShot", 75));
		Get<BananaGun>(gun).shotClips = new AudioClip[0];

		// Starts clear at alpha 0. A transition sets it to 1, and at a fade speed of 1.5 it is
		// clear again after about 0.67 s.
		fader = Obj("_screenFader", null, 0, 0, 0, 0, false, "Untagged", 0, typeof(GUITexture), typeof(screenFader));
		Get<GUITexture>(fader).color = new Color(0, 0, 0, 0);
	}

	/// <summary>A banana (or a hitman's strawberry) shot that leaves a splat.</summary>
	static GameObject ShotPrefab (string name, float lift) {
		// The splat is built first because the shot refers to it. Both have no parent, so they
		// stand outside every level and are never hidden with one.
		GameObject splat = Obj("bananaSplat", null, 0, 0, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer), typeof(bananaSplat));
		splat.prefab = true;
		Get<bananaSplat>(splat).splatClips = new AudioClip[0];
		// A 0.4 trigger box tagged projectile.
		GameObject shot = Obj(name, null, 0, 0, 0.4f, 0.4f, true, "projectile", 0, typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(bananaShot));
		shot.prefab = true;
		Get<bananaShot>(shot).splat = splat;
		Get<bananaShot>(shot).bananaSprite = Get<SpriteRenderer>(shot);
		Get<bananaShot>(shot).shotYVelocity = lift;
		return shot;
	}

	/// <summary>The collider on a strawberry's back that the cuffs arrest it by.</summary>
	static void BackCatch (GameObject strawberry, float x) {
		// Tagged Catch on the Enemy layer. A thug faces left and gets it at +0.6; the hitman faces
		// right and gets it at -0.6. Either way it sits behind.
		GameObject back = Obj("backCatch", strawberry, x, 0.1f, 0.3f, 1, false, "Catch", Enemy, typeof(arrestStrawberry));
		Get<arrestStrawberry>(back).cuffClips = Get<arrestStrawberry>(back).arrestClips = new AudioClip[0];
	}

	/// <summary>A strawberry thug walking left, its front and back colliders sticking out.</summary>
	static GameObject Thug (string name, GameObject parent, float x, float y, levelController counter) {
		// A 1 by 1.5 box with half height 0.75. Its checks lie at negative x, ahead of a thug that
		// faces left.
		GameObject thug = Obj(name, parent, x, y, 1, 1.5f, false, "BadStrawberry", Enemy, typeof(Rigidbody2D), typeof(AI_Strawberry));
		States(thug, "Attack>attack", "stun>stunned", "free>Idle", "Arrested>arrested>Arrested");
		// 1 below the centre is 0.25 under the box's bottom edge, and 0.8 ahead. groundCheck at
		// -0.9 is 0.15 under the edge.
		Point("edgeCheck", thug, -0.8f, -1);
		// The hero check reaches 4 units ahead.
		Point("heroCheck", thug, -4, 0);
		Point("groundCheck", thug, 0, -0.9f);
		Obj("frontAttack", thug, -0.6f, 0.1f, 0.3f, 1, false, "Damage", Enemy, typeof(strawberryAttack));
		BackCatch(thug, 0.6f);
		var ai = Get<AI_Strawberry>(thug);
		ai.groundLayers = 1 << Ground;
		ai.heroLayer = 1 << Hero;
		ai.attackClips = new AudioClip[0];
		// Each thug reports to the level's counter. The template thug in the field gets null.
		ai.lControl = counter;
		return thug;
	}

	/// <summary>
	/// An empty marker with no collider, used for spawn points, checks and path ends.
	/// </summary>
	static GameObject Point (string name, GameObject parent, float x, float y) {
		return Obj(name, parent, x, y, 0, 0, false, "Untagged", 0);
	}

	/// <summary>A door to next (or, with none, to spawn within the level), with its indicator.</summary>
	static enterArea Door (string name, GameObject level, float x, float y, GameObject next, GameObject spawn, float size, int track) {
		// A 1.5 by 3 trigger tagged enterArea. spawn must not be null, since its transform is read
		// below.
		GameObject door = Obj(name, level, x, y, 1.5f, 3, true, "enterArea", 0, typeof(enterArea));
		GameObject indicator = Obj("indicator", door, 0, 2.5f, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		indicator.SetActive(false);
		var area = Get<enterArea>(door);
		area.indicator = indicator;
		area.sprArrow = arrow;
		area.sprLock = padlock;
		// Null for a door that moves the hero within its own level, such as the side door.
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
		// A 3 by 3 trigger tagged invisElement. The prompt 2.5 above starts hidden and is handed
		// to indicateDialog.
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
		// A 1 by 1 trigger carrying the pickup script given, so one helper makes the badge, gun
		// and cuffs.
		Obj(name, level, x, y, 1, 1, true, "Untagged", 0, kind, typeof(SpriteRenderer));
	}

	/// <summary>The start level, west of the station: bounds x -10..8, y -0.5..18. Carl stands
	/// outside, the station door is east, and a side door leads round to the east end.</summary>
	static void PoliceStationFront () {
		// The floor's top is at -1.5 (centre -2, height 1). It runs from -30 to 30, past the walls
		// at ±22.
		GameObject level = front;
		Solid("floor", level, 0, -2, 60, 1);
		Solid("wallWest", level, -22, 8, 1, 20);
		Solid("wallEast", level, 22, 8, 1, 20);
		Point("spawnPoint", level, -5, -1);
		Speaker("Carl", level, 0, 0, 6, 0);
		// The station's spawn point is made here inside the station root, so that root must
		// already exist. This door sets camera size 8 and track 1.
		Door("toPoliceStation", level, 5, 0, station, Point("fromFront", station, -12, 29), 8, 1);
		// No next level. The hero is moved to eastEnd at 15,0 in this same level.
		Door("sideDoor", level, -12, 0, null, Point("eastEnd", level, 15, 0), 12, 0);
		Door("toRoadToStrawberry", level, 18, 0, road, Point("fromFront", road, 92, 0), 12, 2);
	}

	/// <summary>The station: bounds x -8..9, y 28..52. Rene, Marty and the pickups on the ground
	/// floor with the stairs up to the Chief's office on the top floor.</summary>
	static void PoliceStation () {
		GameObject level = station;
		// Added first so the Banan door, made last, can be stored in its tolevelBananLevel field.
		level.AddComponent<PoliceStation>();
		// Two floors, 12 apart. The top floor's surface is at 39.5, just under the office landing
		// at 41.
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
		// A 2 by 3 trigger that moves the hero to officeLanding. Its arrow starts hidden.
		GameObject stairs = Obj("stairs", level, 7, 29, 2, 3, true, "Untagged", 0, typeof(transferCharacter), typeof(indicatorArrow), typeof(Animator));
		GameObject stairsArrow = Obj("arrow", stairs, 0, 2.5f, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		stairsArrow.SetActive(false);
		Get<indicatorArrow>(stairs).arrow = stairsArrow;
		Get<transferCharacter>(stairs).transferPoint = Point("officeLanding", level, 7, 41).transform;
		Speaker("chiefDole", level, 0, 41, 1, 0);
		// The Chief's second talk, for after the boss.
		Speaker("chiefDoleDebrief", level, 14, 29, 1, 1);
		// Two sprite objects share one spot, with no collider.
		Obj("strawberryBaddie", level, 10, 29, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		Obj("strawberryMoldy", level, 10, 29, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		// Spawns at 80,71 in the Banan level, with camera size 10 and track 5.
		Get<PoliceStation>(level).tolevelBananLevel = Door("tolevelBananLevel", level, 12, 29, banan, Point("fromStation", banan, 80, 71), 10, 5).gameObject;
	}

	/// <summary>The road: bounds x 87..137, y -0.5..32. The way on to the field is west; the
	/// Foreman and Milky stand east of the entry, and two thugs walk between an invisible wall
	/// and the ledge at the road's east end.</summary>
	static void RoadToStrawberry () {
		GameObject level = road;
		// totalEnemies of 2 matches the two thugs below, each given this counter.
		var clear = level.AddComponent<roadToStrawberry>();
		clear.totalEnemies = 2;
		Solid("floor", level, 107.5f, -2, 55, 1);
		// The lower road spans x 135 to 155, 6 below the main floor.
		Solid("lowerRoad", level, 145, -8, 20, 1);
		Solid("wallWest", level, 79, 8, 1, 20);
		Solid("wallEast", level, 155, 0, 1, 20);
		// The way on uses nextLevel rather than enterArea: an untagged 1 by 3 trigger with the
		// same kind of fields.
		var way = Obj("toStrawberryField", level, 84, 0, 1, 3, true, "Untagged", 0, typeof(nextLevel));
		var next = Get<nextLevel>(way);
		next.nextLevelObject = field;
		next.currentLevelObject = level;
		// Placed in the field at 212,29.5, the same spot as the lair's exit point fromLair, but a
		// separate object.
		next.heroNextSpawnPoint = Point("fromRoad", field, 212, 29.5f).transform;
		next.cameraSize = 12;
		next.trackNumber = 3;
		Speaker("foremanGeorge", level, 95, 0, 2, 0);
		// A 3 by 3 trigger. Its states map stand to Idle_standing and sit to Idle.
		GameObject milky = Obj("milky", level, 99, -0.5f, 3, 3, true, "invisElement", 0, typeof(milkyAI));
		States(milky, "stand>Idle_standing", "sit>Idle");
		GameObject talkRange = Obj("talkRange", milky, 0, 2, 0, 0, false, "Untagged", 0, typeof(Animator));
		Obj("indicatearrow", talkRange, 0, 0.5f, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));
		Get<milkyAI>(milky).spawnLevel = level;
		Obj("litter", level, 103, -1.3f, 0, 0, false, "Untagged", 0, typeof(objectCleaner), typeof(SpriteRenderer));
		// A 0.5 by 4 trigger at 106, between Milky at 99 and the thugs at 115 and 128.
		Obj("invisWall", level, 106, 0, 0.5f, 4, true, "invisWall", 0);
		// At y -0.75 with half height 0.75, each thug's bottom sits at -1.5, the floor's top.
		Thug("strawberryThug1", level, 115, -0.75f, clear);
		Thug("strawberryThug2", level, 128, -0.75f, clear);
	}

	/// <summary>The field: bounds x 208..264, y 29..43. West of the entry the pit, with a
	/// moving platform in it and a thug spawner over it; east the trigger event, the tag logger, a
	/// flame overhead and the hitman; the backgrounds behind.</summary>
	static void StrawberryField () {
		GameObject level = field;
		// The floor spans x 208 to 280, so there is no floor west of 208. The pit below catches
		// what falls there.
		Solid("floor", level, 244, 28, 72, 1);
		Solid("wallWest", level, 187, 35, 1, 20);
		Solid("wallEast", level, 280.5f, 35, 1, 20);
		// A 24 by 2 trigger at y 20 spanning x 187 to 211, well under the floor at 28.
		Obj("pit", level, 199, 20, 24, 2, true, "Untagged", 0, typeof(Remover));
		// Kinematic and on the Ground layer, so the hero's whatIsGround mask counts it. Its path
		// points lie 3 apart, from 203.5 to 206.5.
		GameObject platform = Obj("platform", level, 203.5f, 28.25f, 3, 0.5f, false, "Untagged", Ground, typeof(Rigidbody2D), typeof(horizontalPlatform));
		Get<Rigidbody2D>(platform).isKinematic = true;
		Get<horizontalPlatform>(platform).startPoint = Point("platformStart", level, 203.5f, 28.25f).transform;
		Get<horizontalPlatform>(platform).endPoint = Point("platformEnd", level, 206.5f, 28.25f).transform;
		// The thug template has no parent and no counter.
		GameObject thug = Thug("strawberryThug", null, 0, 0, null);
		thug.prefab = true;
		// Drops its thugs into the pit, clear of the platform.
		var spawner = Obj("baddieSpawner", level, 199, 31, 0, 0, false, "Untagged", 0, typeof(baddieSpawner), typeof(ParticleSystem));
		Get<baddieSpawner>(spawner).enemy = thug;
		// The trigger string "play" matches the "play>playing" entry of its state map.
		var events = Obj("triggerEvent", level, 215, 29.5f, 2, 3, true, "invisElement", 0, typeof(triggerEvent));
		States(events, "play>playing", "stop>Idle");
		Get<triggerEvent>(events).triggerString = "play";
		Get<triggerEvent>(events).waitForSec = 1;
		Obj("tagLogger", level, 218, 29.5f, 1, 3, true, "invisElement", 0, typeof(test));
		var flame = Obj("flame", level, 222, 31.5f, 1, 1.4f, true, "Damage", 0, typeof(FireControl));
		States(flame, "flameOn>burning", "idleOn>idle");
		Hitman("strawberryHitman", level, 234, 29.25f);
		Door("toBuilding2", level, 220, 29.5f, building2, Point("fromField", building2, 310, 80.5f), 10, 4);
		// levelStrawberry is added and given this door in one line. The next line locks the door
		// through that field.
		level.AddComponent<levelStrawberry>().toMoldyLair = Door("toMoldyLair", level, 210, 29.5f, lair, Point("fromField", lair, 329, 277.5f), 10, 4).gameObject;
		Get<enterArea>(Get<levelStrawberry>(level).toMoldyLair).locked = true;
		Backgrounds(level);
	}

	/// <summary>A hitman facing right, its gun in front and its back catch behind.</summary>
	static void Hitman (string name, GameObject level, float x, float y) {
		// Faces right, so behindYou is 6 behind, shootHero 8 ahead and its gun 0.8 ahead. The
		// shoot state carries a playFire event.
		GameObject hitman = Obj(name, level, x, y, 1, 1.5f, false, "StrawberryHitman", Enemy, typeof(Rigidbody2D), typeof(strawberryHitman));
		States(hitman, "turn>turning", "shoot>shooting>playFire", "stun>stunned", "free>Idle", "Arrested>arrested>Arrested");
		Point("behindYou", hitman, -6, 0);
		Point("shootHero", hitman, 8, 0);
		GameObject gun = Obj("Gun", hitman, 0.8f, 0.2f, 0, 0, false, "Untagged", 0, typeof(strawGun));
		// Each ShotPrefab call also makes its own splat template.
		Get<strawGun>(gun).strawberry = Get<Rigidbody2D>(ShotPrefab("strawberryShot", 0));
		Get<strawGun>(gun).shotClips = new AudioClip[0];
		BackCatch(hitman, -0.6f);
		Get<strawberryHitman>(hitman).heroLayer = 1 << Hero;
	}

	/// <summary>Three layers that move against the camera, and clouds crossing above.</summary>
	static void Backgrounds (GameObject level) {
		// Three layers sit at the root's origin. parallaxScale and parallaxReductionFactor are
		// both 0.5.
		GameObject backs = Obj("backgrounds", level, 236, 36, 0, 0, false, "Untagged", 0, typeof(Background));
		var layers = new Transform[3];
		for (int i = 0; i < layers.Length; i++) layers[i] = Obj("layer" + i, backs, 0, 0, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer)).transform;
		var background = Get<Background>(backs);
		background.backgrounds = layers;
		background.parallaxScale = 0.5f;
		background.parallaxReductionFactor = 0.5f;
		background.smoothing = 5;
		// The cloud template is kinematic and has no parent.
		GameObject cloud = Obj("cloud", null, 0, 0, 0, 0, false, "Untagged", 0, typeof(Rigidbody2D), typeof(SpriteRenderer));
		cloud.prefab = true;
		Get<Rigidbody2D>(cloud).isKinematic = true;
		var spawner = Get<backgroundSpawner>(Obj("clouds", level, 236, 0, 0, 0, false, "Untagged", 0, typeof(backgroundSpawner)));
		spawner.backgroundProp = Get<Rigidbody2D>(cloud);
		// Clouds start between x 200 and 272 and y 36 and 42, every 1 to 2 s, at speeds 4 to 8.
		spawner.leftSpawnPosX = 200;
		spawner.rightSpawnPosX = 272;
		spawner.minSpawnPosY = 36;
		spawner.maxSpawnPosY = 42;
		spawner.minTimeBetweenSpawns = 1;
		spawner.maxTimeBetweenSpawns = 2;
		spawner.minSpeed = 4;
		spawner.maxSpeed = 8;
		spawner.startHot = true;
	}

	/// <summary>The building on the way to the lair: bounds x 302.2..387.5, y 75.8..300.</summary>
	static void StrawberryBuilding2 () {
		GameObject level = building2;
		// The floor spans 300 to 340, and the walls stand at 303 and 338.
		Solid("floor", level, 320, 79, 40, 1);
		Solid("wallWest", level, 303, 85, 1, 12);
		Solid("wallEast", level, 338, 85, 1, 12);
		// Spawns at 329,277.5 in the lair, the same spot as the field door's spawn point.
		Door("toMoldyLair", level, 325, 80.5f, lair, Point("fromBuilding", lair, 329, 277.5f), 10, 4);
	}

	/// <summary>The lair: bounds x 323..351, y 277..284. The boss walks between its spots in the
	/// east; west of where the hero comes in stand three switches, and beyond them the locked exit.</summary>
	static void MoldyLair () {
		GameObject level = lair;
		// totalEnemies of 1 counts the boss, whose lControl is this counter.
		var cleared = level.AddComponent<moldyLair>();
		cleared.totalEnemies = 1;
		Solid("floor", level, 335, 276, 50, 1);
		Solid("wallWest", level, 312, 282, 1, 12);
		Solid("wallEast", level, 358, 282, 1, 12);
		// This exit back to the field starts locked, like the field's door into the lair.
		cleared.toStrawStreet = Door("toStrawStreet", level, 316, 277.5f, field, Point("fromLair", field, 212, 29.5f), 12, 3).gameObject;
		Get<enterArea>(cleared.toStrawStreet).locked = true;
		cleared.wallSwitch = Obj("wallSwitch", level, 316, 280, 0, 0, false, "Untagged", 0, typeof(SpriteRenderer));

		// A 3 by 4 trigger on the Enemy layer. Its state map carries the events ThrowBaddie,
		// stompDamageOn and stompDamageOff.
		GameObject boss = Obj("moldyStrawberry", level, 344, 278.5f, 3, 4, true, "Untagged", Enemy, typeof(AudioSource), typeof(modlyStrawberryAI));
		States(boss, "Toss>toss>ThrowBaddie", "Stomp>stomp>stompDamageOn,stompDamageOff", "Shock>shocked", "stopShock>Idle", "die>dead");
		Obj("stompRange", boss, 0, 0, 6, 4, true, "Untagged", 0, typeof(moldyStomp));
		Obj("stompDamage", boss, 0, -1.5f, 4.5f, 1, true, "Damage", 0, typeof(moldyStompDamage));
		var moldy = Get<modlyStrawberryAI>(boss);
		// Starts with Stop set. The 14 by 6 start range at 337, spanning x 330 to 344, is handed
		// the boss as goMoldy.
		moldy.Stop = true;
		moldy.startSpot = Point("startSpot", level, 344, 278.5f).transform;
		moldy.walkToSpot = Point("walkToSpot", level, 340, 278.5f).transform;
		// throwSpot is a child of the boss, so it moves with it. startSpot and walkToSpot are
		// fixed points 4 apart.
		moldy.throwSpot = Point("throwSpot", boss, -1.5f, 0).transform;
		// This is the hero from Shared, which is why Shared runs first.
		moldy.throwAt = hero.transform;
		moldy.strawberryThrow = Get<Rigidbody2D>(MinionPrefab());
		moldy.lControl = cleared;
		moldy.moldClips = new[] { Clip("moldShock"), Clip("moldDie"), Clip("moldWalk"), Clip("moldToss"), Clip("moldStomp") };
		moldy.labScene = Obj("labScene", level, 350, 281, 0, 0, false, "Untagged", 0, typeof(Animator));
		moldy.moldyActiveRange = Obj("moldyStartRange", level, 337, 278.5f, 14, 6, true, "invisElement", 0, typeof(moldyStartRange));
		Get<moldyStartRange>(moldy.moldyActiveRange).goMoldy = boss;
		moldy.lightningTurrets = Obj("lightningTurrets", level, 344, 283, 0, 0, false, "Untagged", 0, typeof(lightningControl));
		States(moldy.lightningTurrets, "start>firing", "stop>Idle");
		Get<lightningControl>(moldy.lightningTurrets).moldyStrawberry = boss;
		// The three switches stand at x 327.75, 327 and 326.25. Their Tags entry matches the
		// minion's tag. On and off points share one spot, and the on point starts hidden.
		for (int i = 0; i < 3; i++) {
			GameObject post = Obj("switch" + (i + 1), level, 327.75f - 0.75f * i, 277.75f, 0.5f, 2.5f, false, "Switch", 0, typeof(Switch));
			var lever = Get<Switch>(post);
			lever.Tags = new[] { "thrownBaddie" };
			lever.switchOff = Point("switchOff", post, 0, 0).transform;
			lever.switchOn = Point("switchOn", post, 0, 0).transform;
			lever.switchOn.gameObject.SetActive(false);
			// The cable point 1.5 above each switch is its single disableList entry.
			lever.disableList = new[] { Point("cable", post, 0, 1.5f) };
			lever.triggerObj = moldy.lightningTurrets;
			lever.switchClips = new AudioClip[0];
			Obj("switchControl", post, 0, 1.5f, 0.6f, 0.6f, false, "Switch", 0, typeof(switchControl));
		}
	}

	/// <summary>The boss's minion, thrown nearly straight at its target.</summary>
	static GameObject MinionPrefab () {
		// Tagged thrownBaddie to match the switches' Tags. A gravity scale of 0.02 and a mass of
		// 0.5 keep the throw nearly straight.
		GameObject minion = Obj("thrownBaddie", null, 0, 0, 0, 0, false, "thrownBaddie", Enemy, typeof(Rigidbody2D), typeof(CircleCollider2D),
			typeof(Animator), typeof(AudioSource), typeof(SpriteRenderer), typeof(baddieThrown));
		minion.prefab = true;
		Get<CircleCollider2D>(minion).radius = 0.3f;
		Get<Rigidbody2D>(minion).mass = 0.5f;
		Get<Rigidbody2D>(minion).gravityScale = 0.02f;
		Get<baddieThrown>(minion).splatClip = Clip("splat");
		Obj("body", minion, 0, 0, 0, 0, false, "Untagged", 0, typeof(ParticleSystem), typeof(SpriteRenderer));
		return minion;
	}

	/// <summary>The Banan level behind the station: bounds x 75..158, y 72.41..72.55.</summary>
	static void BananLevel () {
		GameObject level = banan;
		// The floor spans 70 to 160, wall to wall. Speakers stand every 10 units from 86 to 146,
		// and Dax's three entries share charNum 10 with forceConv 0, 1 and 2.
		Solid("floor", level, 115, 69.5f, 90, 1);
		Solid("wallWest", level, 70, 75, 1, 12);
		Solid("wallEast", level, 160, 75, 1, 12);
		Speaker("Dax", level, 86, 71, 10, 0);
		Speaker("daxAgain", level, 96, 71, 10, 1);
		Speaker("daxLast", level, 106, 71, 10, 2);
		Speaker("Tobin", level, 116, 71, 11, 0);
		Speaker("tobinAgain", level, 126, 71, 11, 1);
		Speaker("Ollie", level, 136, 71, 12, 0);
		Speaker("Moe", level, 146, 71, 13, 0);
	}
}
