/*
 * Checks the station's doors, stairs, talks, pickups and gun by walking the hero through them with
 * Play and reading the level in storage, the camera, the fader and component flags. Doors are used
 * by holding a direction with up, and a hero pushed out of place is taken as a sign that a door
 * took him somewhere.
 */
using UnityEngine;
using Xunit;

public class StationTests {
	static GameObject Hero { get { return Play.Hero; } }

	[Fact]
	public void DoorTakesHeroToStationAndBackAfterDoorWait () {
		// Eight frames of right at the door, without up, only show the arrow and keep the hero
		// outside.
		var play = new Play().WalkTo(3).Type("8 right");
		Assert.True(Play.Obj("toPoliceStation/indicator").activeSelf);
		Assert.Equal("arrow", Play.Get<SpriteRenderer>("toPoliceStation/indicator").sprite.name);
		Assert.Same(Play.Obj("levelpoliceStationFront"), Play.Storage.currentLevel);
		play.WalkTo(3).Through("right up");
		Assert.Same(Play.Obj("levelPoliceStation"), Play.Storage.currentLevel);
		Assert.False(Play.Obj("levelpoliceStationFront").activeSelf);
		Assert.Equal(Play.Pos("fromFront").x, Hero.transform.position.x, 1);
		Assert.Equal(8f, Camera.main.orthographicSize);
		Assert.Equal(new Vector2(-8, 28), Play.Get<CameraControl>("CameraMain").minXAndY);
		Assert.Equal("stationTheme", Play.Get<AudioSource>("CameraMain").clip.name);
		Assert.True(Play.Get<GUITexture>("_screenFader").color.a > 0.9f);
		// Pressing left and up within 10 frames of arriving does not take him back; only after a
		// 100-frame wait does the west door work.
		play.Type("10 left up");
		Assert.Same(Play.Obj("levelPoliceStation"), Play.Storage.currentLevel);
		// With its indicator removed, the door still takes him back out.
		Play.Get<enterArea>("toFront").indicator = null;
		play.WalkTo(-11).Type("100").Through("left up");
		Assert.Same(Play.Obj("levelpoliceStationFront"), Play.Storage.currentLevel);
		Assert.Equal(Play.Pos("fromStation").x, Hero.transform.position.x, 1);
	}

	[Fact]
	public void LockedDoorRefusesAndDoorWithoutLevelMovesWithinIt () {
		// This west door has no level, so it moves the hero to eastEnd in the same level.
		var play = new Play().WalkTo(-10).Through("left up");
		Assert.Equal(Play.Pos("eastEnd").x, Hero.transform.position.x, 1);
		Assert.Same(Play.Obj("levelpoliceStationFront"), Play.Storage.currentLevel);
		// The locked door shows a lock, and holding right and up carries the hero past x 11
		// instead.
		play = new Play().ToStation().WalkTo(10).Type("10 right up", "1");
		Assert.True(Play.Get<enterArea>("tolevelBananLevel").locked);
		Assert.Equal("lock", Play.Get<SpriteRenderer>("tolevelBananLevel/indicator").sprite.name);
		Assert.True(Hero.transform.position.x > 11);
		Assert.Same(Play.Obj("levelPoliceStation"), Play.Storage.currentLevel);
	}

	[Fact]
	public void StairsTakeHeroUpOnceWithArrowWhileInside () {
		var play = new Play().ToStation().WalkTo(7);
		Assert.True(Play.Obj("stairs/arrow").activeSelf);
		// Standing at the stairs does not climb them: after 10 idle frames he is still below y 30.
		play.Type("10");
		Assert.True(Hero.transform.position.y < 30);
		play.Type("30 right", "2");
		Assert.False(Play.Obj("stairs/arrow").activeSelf);
		// Right and up at x 5 climb once, above y 40, after which the arrow stays hidden and
		// canTransfer is false.
		play.WalkTo(5).Through("right up").Type("20");
		Assert.True(Hero.transform.position.y > 40);
		Assert.False(Play.Obj("stairs/arrow").activeSelf);
		Assert.False(Play.Get<BananaControl>("Character").canTransfer);
	}

	[Fact]
	public void TalkStepsThroughBoxesClosesAndRestarts () {
		var play = new Play().WalkTo(-1);
		Assert.True(Play.Obj("Carl/prompt").activeSelf);
		Assert.True(Play.Get<BananaControl>("Character").holdFire);
		play.Type("1 fire", "1");
		Assert.Contains("talk: Carl: / Who are you?", play.Output.ToString());
		Assert.False(Play.Obj("Carl/prompt").activeSelf);
		Assert.Equal("portrait6", Play.Get<GUITexture>("portrait").texture.name);
		play.Type("1 fire", "1");
		Assert.Equal("portrait0", Play.Get<GUITexture>("portrait").texture.name);
		// Four more presses go through the rest of the boxes, then the box closes and the prompt
		// returns.
		for (int i = 0; i < 4; i++) play.Type("1 fire", "1");
		Assert.False(Play.Obj("GUI_Speech_TalkBox").activeSelf);
		Assert.True(Play.Obj("Carl/prompt").activeSelf);
		// Walking off to x 4 during a restarted talk closes it and clears holdFire; the next talk
		// begins again at the first box.
		play.Type("1 fire", "1", "1 fire", "1");
		play.WalkTo(4);
		Assert.False(Play.Obj("GUI_Speech_TalkBox").activeSelf);
		Assert.False(Play.Get<BananaControl>("Character").holdFire);
		play.WalkTo(0).Type("1 fire", "1");
		Assert.StartsWith("Carl:\r\nWho are you?", Play.Get<GUIText>("words").text);
	}

	[Fact]
	public void ForcedConversationIsTalked () {
		var play = new Play().ToStation().WalkTo(14).Type("1 fire", "1");
		Assert.StartsWith("Chief Dole:\r\nSlim, I heard how you saved", Play.Get<GUIText>("words").text);
	}

	[Fact]
	public void PickupsAreSavedAndOnlyUntakenOnesComeBack () {
		var play = new Play().ToStation().WalkTo(-0.5f);
		var health = Play.Get<heroHealth>("Character");
		Assert.Equal(2, health.maxhp);
		Assert.Equal(2, health.hp);
		Assert.True(Play.Storage.badge);
		Assert.True(Hero.transform.Find("badgeSmall").gameObject.activeSelf);
		Assert.False(Play.Obj("_pickupBadge").activeSelf);
		play.WalkTo(2.5f);
		Assert.True(Play.Get<BananaControl>("Character").gunOut);
		Assert.True(Play.Obj("Character/bananaGun").activeSelf);
		Assert.False(Play.Obj("Character/accessories_1").activeSelf);
		Assert.True(Play.Storage.gun);
		Assert.False(Play.Storage.cuffs);
		// Leaving and coming back brings the cuffs back but not the badge or gun already taken.
		play.WalkTo(-11).Type("100").Through("left up").Type("100").ToStation();
		Assert.Same(Play.Obj("levelPoliceStation"), Play.Storage.currentLevel);
		Assert.False(Play.Obj("_pickupBadge").activeSelf);
		Assert.False(Play.Obj("_pickupBananaGun").activeSelf);
		Assert.True(Play.Obj("_pickupCuffs").activeSelf);
		play.WalkTo(5);
		Assert.True(Play.Storage.cuffs);
		Assert.True(Play.Obj("Character/cuffs").activeSelf);
	}

	[Fact]
	public void GunFiresOnePerPauseAndShotSplatsOnWhatItMeets () {
		var play = new Play().ToStation().WalkTo(9).Type("1 fire");
		GameObject level = Play.Obj("levelPoliceStation"), door = Play.Obj("tolevelBananLevel");
		Transform shot = level.transform.Find("bananaShot");
		Assert.True(shot.GetComponent<Rigidbody2D>().velocity.x > 0);
		// A second press 10 frames later; by then no shot is left in the level and one splat sits
		// on the locked door, the second splat lands within 40 more frames, and both are gone
		// after 250.
		play.Type("10", "1 fire", "10");
		Assert.Empty(level.GetComponentsInChildren<bananaShot>());
		Assert.Single(door.GetComponentsInChildren<bananaSplat>());
		play.Type("40");
		Assert.Equal(2, door.GetComponentsInChildren<bananaSplat>().Length);
		play.Type("250");
		Assert.Empty(door.GetComponentsInChildren<bananaSplat>());
	}
}
