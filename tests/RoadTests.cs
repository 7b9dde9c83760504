/*
 * Checks the road level: leaving for the field, the thugs' patrol, attack, stun and arrest, and
 * the conversation changes that follow. Thug and Velocity look the named object up on every call,
 * so after an arrest the object is gone and those calls are no longer made.
 */
using UnityEngine;
using Xunit;

public class RoadTests {
	static GameObject Hero { get { return Play.Hero; } }
	static Transform Thug (int n) { return Play.Obj("strawberryThug" + n).transform; }
	static Vector2 Velocity (string name) { return Play.Get<Rigidbody2D>(name).velocity; }

	[Fact]
	public void NextLevelTriggerTakesHeroOnWithoutKeyAndCleansTheOldLevel () {
		var play = new Play().ToRoad();
		Assert.NotNull(Play.Obj("litter"));
		// Holding left alone, with no up, is enough to cross to the field; two frames later the
		// field theme plays and the road's litter is gone.
		play.WalkTo(86).Through("left");
		Assert.Same(Play.Obj("levelStrawberry"), Play.Storage.currentLevel);
		Assert.False(Play.Obj("levelRoadToStrawberry").activeSelf);
		Assert.Equal(212, Hero.transform.position.x, 1);
		Assert.Equal(new Vector2(264, 43), Play.Get<CameraControl>("CameraMain").maxXAndY);
		play.Type("2");
		Assert.Equal("fieldTheme", Play.Get<AudioSource>("CameraMain").clip.name);
		Assert.Null(Play.Obj("litter"));
	}

	[Fact]
	public void ThugsTurnAtWallsEachOtherAndLedgesAndRunWhenHeroIsAhead () {
		var play = new Play().ToRoad().Type("2");
		Assert.Equal(-2f, Velocity("strawberryThug1").x, 2);
		float least = 200, most = 0, turnedAt = 0;
		for (int i = 0; i < 1500; i++) {
			float facing = Thug(2).localScale.x;
			play.Type("1");
			least = Mathf.Min(least, Thug(1).position.x);
			most = Mathf.Max(most, Thug(2).position.x);
			// Records the x where the second thug's scale flips from positive to negative, that
			// is, where it turned.
			if (facing > 0 && Thug(2).localScale.x < 0) turnedAt = Thug(2).position.x;
		}
		Assert.InRange(least, 106, 107.5f);
		Assert.InRange(turnedAt, 108, 133);
		Assert.InRange(most, 133, 135.5f);
		Assert.True(Thug(2).position.y > -1, "turned at the ledge instead of falling");
		play.WalkTo(104.5f);
		// With the hero at x 104.5, waits until the first thug has a positive scale and is west of
		// 108.3, and then expects it at -5, faster than the patrol's -2.
		for (int i = 0; i < 500 && !(Thug(1).localScale.x > 0 && Thug(1).position.x < 108.3f); i++) play.Type("1");
		Assert.Equal(-5f, Velocity("strawberryThug1").x, 2);
	}

	[Fact]
	public void ThugFrontHurtsHeroAndTurnsAwayAfterAttack () {
		var play = new Play().ToRoad().Type("100");
		play.WalkTo(Thug(1).position.x - 3);
		var health = Play.Get<heroHealth>("Character");
		for (int i = 0; i < 20 && health.hp == 2; i++) play.Type("1 right");
		Assert.Equal(1, health.hp);
		Assert.True(Play.Get<SpriteRenderer>("Character").color.a < 1);
		Assert.False(Hero.transform.Find("badgeSmall").gameObject.activeSelf);
		play.Type("50");
		Assert.True(Thug(1).localScale.x < 0, "turned away after the attack");
		play.Type("100");
		Assert.Equal(1f, Play.Get<SpriteRenderer>("Character").color.a);
	}

	[Fact]
	public void BananaStunsThugAndASecondShotRestartsTheStun () {
		var play = new Play().ToRoad().WalkTo(101).Type("1 right", "1");
		// Fires once every 60 frames, when i is 0, 60, 120 and so on, until the thug stops.
		for (int i = 0; i < 500 && Velocity("strawberryThug1").x != 0; i++) play.Type(i % 60 == 0 ? "1 fire" : "1");
		float x = Thug(1).position.x;
		play.Type("100");
		Assert.Equal(x, Thug(1).position.x, 2);
		// A second shot keeps it still through 120 more frames, longer than the first stun lasted,
		// and it moves again within 60 frames after that.
		play.Type("1 fire", "20", "100");
		Assert.Equal(x, Thug(1).position.x, 2);
		play.Type("60");
		Assert.NotEqual(x, Thug(1).position.x);
	}

	[Fact]
	public void CuffsOnTheBackArrestAndClearingTheRoadMovesTheForemansTalk () {
		var play = new Play().ToRoad().Arrest("strawberryThug1").Type("1");
		Assert.Equal("arrested", Play.Get<Animator>("strawberryThug1").state);
		Assert.Equal(0f, Velocity("strawberryThug1").x);
		play.Type("110");
		Assert.Null(Play.Obj("strawberryThug1"));
		Assert.False(Play.Get<roadToStrawberry>("levelRoadToStrawberry").enemiesCleared);
		play.Arrest("strawberryThug2").Type("110");
		Assert.Null(Play.Obj("strawberryThug2"));
		Assert.Equal(1, Play.Get<_characterStorage>("_GUI").arrChar[2].currConv);
		play.WalkTo(95).Type("1 fire", "1");
		Assert.StartsWith("Foreman George:\r\nThanks for the help.", Play.Get<GUIText>("words").text);
	}

	[Fact]
	public void ConversationNumberOutsideTheArrayIsRefused () {
		new Play();
		character foreman = Play.Get<_characterStorage>("_GUI").arrChar[2];
		// Neither -1 nor 2 is taken, so currConv stays at 0.
		foreman.setcurrConv(-1);
		foreman.setcurrConv(2);
		Assert.Equal(0, foreman.currConv);
	}
}
