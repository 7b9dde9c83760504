/*
 * Drives the game through the Play helper to the road and then the strawberry field, and reads
 * scene objects and components back by name to check the field. Each test starts a fresh Play and
 * steps frames with Type, WalkTo and Through. Waits are loops with a frame cap, so a condition
 * that never comes true falls through and fails the next assertion instead of hanging. The static
 * properties look their object up on every read, so they follow the hero across level changes.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FieldTests {
	static GameObject Hero { get { return Play.Hero; } }
	static heroHealth Health { get { return Play.Get<heroHealth>("Character"); } }
	static float PlatformX { get { return Play.Pos("platform").x; } }

	[Fact]
	public void MilkyRefillsOncePerVisitAndSavesTheCheckpointOnEachFire () {
		var play = new Play().ToRoad().Type("100").WalkTo(Play.Pos("strawberryThug1").x - 3);
		// One frame of right per pass until hp drops from 2, at most 100 passes; if it never
		// drops, hp stays 2 and the next line fails.
		for (int i = 0; i < 100 && Health.hp == 2; i++) play.Type("1 right");
		Assert.Equal(1, Health.hp);
		play.WalkTo(99);
		Assert.Equal(2, Health.hp);
		Assert.True(Play.Obj("talkRange/indicatearrow").activeSelf);
		// A one-frame press and a free frame open the talk; the assertions after it check that
		// this fire also saved the level, a spawn point one unit above the healer and camera track
		// 2.
		play.Type("1 fire", "1");
		Assert.Same(Play.Obj("levelRoadToStrawberry"), Play.Storage.spawnLevel);
		Assert.Equal(Play.Pos("milky") + Vector3.up, Play.Storage.spawnVect);
		Assert.Equal(2, Play.Storage.spawnTrack);
		Assert.Equal("Slim:\r\nWho are you?", Play.Get<GUIText>("words").text);
		play.Type("1 fire", "1");
		Assert.Equal(2, Play.Get<milkyAI>("milky").i);
	}

	[Fact]
	public void PitKillsHeroWhoRespawnsAtTheCheckpointWithLifeGunAndCuffs () {
		var play = new Play().ToRoad().WalkTo(99).Type("1 fire", "1").WalkTo(86).Through("left");
		// Polls up to 500 frames until the platform is west of x 205 and moving west, the moment
		// the test uses to walk left into the pit.
		for (int i = 0; i < 500 && !(PlatformX < 205 && Play.Get<Rigidbody2D>("platform").velocity.x < 0); i++) play.Type("1");
		for (int i = 0; i < 200 && !Health.dead; i++) play.Type("1 left");
		Assert.True(Health.dead);
		Assert.False(Play.Get<SpriteRenderer>("Character").enabled);
		Assert.False(Play.Get<BananaControl>("Character").enabled);
		// Holding right for 100 frames while dead neither revives nor moves the hero; 30 frames
		// later he is back at the saved x 99 with full hp, gun and cuffs.
		play.Type("100 right");
		Assert.True(Health.dead);
		play.Type("30");
		Assert.False(Health.dead);
		Assert.Same(Play.Obj("levelRoadToStrawberry"), Play.Storage.currentLevel);
		Assert.False(Play.Obj("levelStrawberry").activeSelf);
		Assert.Equal(99, Hero.transform.position.x, 1);
		Assert.Equal(Health.maxhp, Health.hp);
		Assert.True(Play.Get<BananaControl>("Character").gunOut);
		Assert.True(Play.Get<BananaControl>("Character").cuffsOut);
		Assert.True(Play.Get<SpriteRenderer>("Character").enabled);
	}

	[Fact]
	public void FlameBurnsAndIdlesInTurnAndHurtsTheHeroItTouches () {
		// Sampled every 100 frames, the flame's state must differ after one step and match again
		// after two.
		var play = new Play().ToField().Type("100");
		var flame = Play.Get<Animator>("flame");
		string first = flame.state;
		play.Type("100");
		Assert.NotEqual(first, flame.state);
		play.Type("100");
		Assert.Equal(first, flame.state);
		play.WalkTo(222).Type("1 jump", "30 jump");
		Assert.Equal(1, Health.hp);
		Assert.True(Health.hurt);
	}

	[Fact]
	public void HitmanTurnsToAHeroBehindAndShootsHim () {
		// After 60 frames at x 230 the hitman still faces right; within 60 more it has turned, and
		// its shots cost a point within 100 frames.
		var play = new Play().ToField().WalkTo(230).Type("60");
		var hitman = Play.Get<strawberryHitman>("strawberryHitman");
		Assert.True(hitman.facingRight);
		play.Type("60");
		Assert.False(hitman.facingRight);
		for (int i = 0; i < 100 && Health.hp == 2; i++) play.Type("1");
		Assert.Equal(1, Health.hp);
	}

	[Fact]
	public void StunnedHitmanNeitherTurnsNorShootsAndCuffsArrestIt () {
		var play = new Play().ToField().WalkTo(224).Type("1 fire", "30");
		var hitman = Play.Get<strawberryHitman>("strawberryHitman");
		Assert.True(hitman.stunned);
		play.WalkTo(230).Type("100");
		Assert.True(hitman.facingRight, "no turn while stunned");
		Assert.False(hitman.shooting);
		Assert.Null(Play.Obj("strawberryShot"));
		for (int i = 0; i < 60 && !hitman.arrested; i++) play.Type("1 right");
		Assert.True(hitman.arrested);
		play.Type("110");
		Assert.Null(Play.Obj("strawberryHitman"));
	}

	[Fact]
	public void SpawnerSendsOneThugAtATimeUpToItsMaximumAndThePitRemovesThem () {
		var play = new Play();
		// Set before ToField so the spawner starts out with a limit of six.
		Play.Get<baddieSpawner>("baddieSpawner").maxNumberOfSpawns = 6;
		play.ToField();
		var spawner = Play.Obj("baddieSpawner").transform;
		int seen = 0;
		// Starts in the past so the first spawn passes the gap check: a thug appearing at
		// Time.time 0.5 gives 0.5 - (-10) = 10.5, over 3.
		float gone = -10;
		for (int i = 0; i < 3000; i++) {
			int before = spawner.childCount;
			play.Type("1");
			Assert.InRange(spawner.childCount, 0, 1);
			// A drop from one child to none marks the moment the next spawn is timed from.
			if (before == 1 && spawner.childCount == 0) gone = Time.time;
			if (before == 0 && spawner.childCount == 1) {
				seen++;
				Assert.True(Time.time - gone >= 3, "the next thug comes spawnDelay after the last is gone");
			}
		}
		Assert.Equal(6, seen);
		Assert.Equal(0, spawner.childCount);
	}

	[Fact]
	public void PlatformGoesBackAndForthCarryingTheHero () {
		var play = new Play().ToField().WalkTo(208.7f);
		for (int i = 0; i < 500 && !(PlatformX > 205.5f && Play.Get<Rigidbody2D>("platform").velocity.x > 0); i++) play.Type("1");
		for (int i = 0; i < 100 && Hero.transform.position.x > PlatformX + 0.5f; i++) play.Type("1 left");
		float offset = Hero.transform.position.x - PlatformX, x = PlatformX;
		// Over 25 frames the platform moves more than a unit while the hero's offset from it holds
		// to one decimal and his height stays 29.5.
		play.Type("25");
		Assert.True(Mathf.Abs(PlatformX - x) > 1);
		Assert.Equal(offset, Hero.transform.position.x - PlatformX, 1);
		Assert.Equal(29.5f, Hero.transform.position.y, 1);
		float least = 300, most = 0;
		for (int i = 0; i < 300; i++) {
			play.Type("1");
			least = Mathf.Min(least, PlatformX);
			most = Mathf.Max(most, PlatformX);
		}
		Assert.InRange(least, 203.5f, 204);
		Assert.InRange(most, 206, 206.5f);
		Assert.False(Health.dead);
	}

	[Fact]
	public void BackgroundsMoveAgainstTheCameraAndPropsCrossAndGo () {
		var play = new Play().ToField().Type("50");
		float[] start = Enumerable.Range(0, 3).Select(i => Play.Pos("backgrounds/layer" + i).x).ToArray();
		play.WalkTo(232);
		float[] moved = Enumerable.Range(0, 3).Select(i => Play.Pos("backgrounds/layer" + i).x - start[i]).ToArray();
		// After the walk to 232 every layer has moved west, each further than the last: moved[2] <
		// moved[1] < moved[0] < 0.
		Assert.True(moved[0] < 0 && moved[1] < moved[0] && moved[2] < moved[1]);
		var clouds = Play.Obj("clouds").transform;
		for (int i = 0; i < 1000; i++) {
			play.Type("1");
			for (int c = 0; c < clouds.childCount; c++) {
				Vector3 p = clouds.GetChild(c).position;
				// The first prop, sent at once, goes on its own timer of 10 s instead.
				if (i > 600) Assert.InRange(p.x, 199.3f, 272.7f);
				Assert.InRange(p.y, 36, 42);
			}
		}
		Assert.InRange(clouds.childCount, 1, 12);
	}

	[Fact]
	public void TriggerEventPlaysOnceAndStopsAfterLeavingAndTheLoggerLogsTags () {
		var play = new Play().ToField().WalkTo(215);
		Assert.Equal("playing", Play.Get<Animator>("triggerEvent").state);
		play.WalkTo(210).Type("30");
		Assert.Equal("playing", Play.Get<Animator>("triggerEvent").state);
		play.Type("30");
		Assert.Equal("Idle", Play.Get<Animator>("triggerEvent").state);
		// Counts log lines that read exactly "Player" before walking back in; the walk to x 218
		// plus ten frames must add at least ten more.
		int logged = play.Output.ToString().Split('\n').Count(l => l.Trim() == "Player");
		play.WalkTo(218).Type("10");
		Assert.True(play.Output.ToString().Split('\n').Count(l => l.Trim() == "Player") >= logged + 10);
	}
}
