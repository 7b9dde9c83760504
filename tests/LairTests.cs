/*
 * Takes the hero into the boss lair with Play.ToLair and checks the fight: the boss's range and
 * walk, minion tosses, the stomp, the switches that shock it, and what beating it opens. Boss and
 * BossX look the boss up again on every read.
 */
using UnityEngine;
using Xunit;

public class LairTests {
	static GameObject Hero { get { return Play.Hero; } }
	static heroHealth Health { get { return Play.Get<heroHealth>("Character"); } }
	static modlyStrawberryAI Boss { get { return Play.Get<modlyStrawberryAI>("moldyStrawberry"); } }
	static float BossX { get { return Play.Pos("moldyStrawberry").x; } }

	[Fact]
	public void BossStandsUntilHeroIsInRangeThenWalksToEachEndAndTosses () {
		var play = new Play().ToLair().Type("100");
		// After 100 frames the boss still stands at x 344; x 330.6, the spot Dodge also uses, puts
		// the hero in its range.
		Assert.Equal(344, BossX, 2);
		play.WalkTo(330.6f);
		float least = 400, most = 0;
		bool tossed = false;
		for (int i = 0; i < 700; i++) {
			play.Type("1");
			least = Mathf.Min(least, BossX);
			// The maximum is tracked only once the boss has gone below 341, so it measures the
			// walk back east and not the starting spot.
			if (least < 341) most = Mathf.Max(most, BossX);
			tossed |= Play.Obj("thrownBaddie") != null;
		}
		Assert.Equal(340, least, 1);
		Assert.Equal(344, most, 1);
		Assert.True(tossed);
		// At x 328.5 the hero is out of range again, and the boss holds still for 60 frames.
		play.WalkTo(328.5f).Type("5");
		float x = BossX;
		play.Type("60");
		Assert.Equal(x, BossX, 3);
	}

	[Fact]
	public void MinionHitsTheHeroItIsThrownAt () {
		var play = new Play().ToLair().WalkTo(330.6f);
		for (int i = 0; i < 600 && Health.hp == 2; i++) play.Type("1");
		Assert.Equal(1, Health.hp);
	}

	[Fact]
	public void StompHurtsAndPushesTheHeroInRange () {
		var play = new Play().ToLair().WalkTo(330.6f).Type("250");
		// After 250 frames, holds right until the boss is in stomp; 10 frames later the hero has
		// lost a point and been pushed east.
		for (int i = 0; i < 200 && Play.Get<Animator>("moldyStrawberry").state != "stomp"; i++) play.Type("1 right");
		Assert.Equal("stomp", Play.Get<Animator>("moldyStrawberry").state);
		float x = Hero.transform.position.x;
		play.Type("10");
		Assert.Equal(1, Health.hp);
		Assert.True(Hero.transform.position.x > x);
	}

	[Fact]
	public void DodgedMinionTurnsOnASwitchWhoseLightningShocksTheBoss () {
		var play = new Play().ToLair().Dodge();
		// The first switch flips on, hides its cable and disables its collider.
		Assert.True(Play.Obj("switch1/switchOn").activeSelf);
		Assert.False(Play.Obj("switch1/switchOff").activeSelf);
		Assert.False(Play.Obj("switch1/cable").activeSelf);
		Assert.False(Play.Get<BoxCollider2D>("switch1").enabled);
		Assert.Equal("firing", Play.Get<Animator>("lightningTurrets").state);
		Assert.True(Boss.Shocked);
		Assert.Equal("shocked", Play.Get<Animator>("moldyStrawberry").state);
		// The shocked boss stays put for 60 frames and recovers within 100 more, while the second
		// switch is still off.
		float x = BossX;
		play.Type("60");
		Assert.Equal(x, BossX, 3);
		play.Type("100");
		Assert.False(Boss.Shocked);
		Assert.False(Play.Obj("switch2/switchOn").activeSelf);
	}

	[Fact]
	public void BeatingTheBossOpensTheWaysOnAndItStaysDead () {
		var play = new Play().BeatBoss();
		Assert.Equal("dead", Play.Get<Animator>("moldyStrawberry").state);
		Assert.True(Play.Get<moldyLair>("moldyLair").enemiesCleared);
		Assert.True(Play.Storage.moldyCleared);
		Assert.False(Play.Get<enterArea>("toStrawStreet").locked);
		Assert.False(Play.Obj("wallSwitch").activeSelf);
		play.WalkTo(318).Through("left up");
		Assert.Same(Play.Obj("levelStrawberry"), Play.Storage.currentLevel);
		play.Type("110");
		Assert.False(Play.Get<enterArea>("toMoldyLair").locked);
		play.WalkTo(211.5f).Through("left up").Type("5");
		Assert.Same(Play.Obj("moldyLair"), Play.Storage.currentLevel);
		Assert.Equal("deadIdle", Play.Get<Animator>("moldyStrawberry").state);
		// Leaves again, walks left until the hero dies, then waits 200 frames for the respawn
		// before entering the changed station.
		play.Type("100").WalkTo(318).Through("left up").Type("110");
		for (int i = 0; i < 300 && !Health.dead; i++) play.Type("1 left");
		play.Type("200").ToStation();
		Assert.True(Play.Obj("strawberryMoldy").activeSelf);
		Assert.False(Play.Obj("strawberryBaddie").activeSelf);
		Assert.False(Play.Get<enterArea>("tolevelBananLevel").locked);
	}

	[Fact]
	public void BananLevelCastTalks () {
		var play = new Play().BeatBoss().WalkTo(318).Through("left up").Type("110");
		for (int i = 0; i < 300 && !Health.dead; i++) play.Type("1 left");
		play.Type("200").ToStation().Type("100").WalkTo(10).Through("right up");
		Assert.Same(Play.Obj("levelBananLevel"), Play.Storage.currentLevel);
		string[] speakers = { "Dax", "daxAgain", "daxLast", "Tobin", "tobinAgain", "Ollie", "Moe" };
		// Each row goes with the speaker at the same index, giving the character's index in
		// arrChar and the conversation whose first box should show; "daxAgain" expects character
		// 10, conversation 1.
		int[,] talks = { { 10, 0 }, { 10, 1 }, { 10, 2 }, { 11, 0 }, { 11, 1 }, { 12, 0 }, { 13, 0 } };
		for (int s = 0; s < speakers.Length; s++) {
			play.WalkTo(Play.Pos(speakers[s]).x).Type("1 fire", "1");
			textBox box = Play.Get<_characterStorage>("_GUI").arrChar[talks[s, 0]].conversations[talks[s, 1]].textboxes[0];
			Assert.Equal(box.name + ":\r\n" + box.dialogue, Play.Get<GUIText>("words").text);
		}
	}
}
