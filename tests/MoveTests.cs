/*
 * Checks the hero's running, turning and jumping, the camera's bounds and window refit, and pause,
 * all in the first scene. X and Y reread the hero's position on every access.
 */
using UnityEngine;
using Xunit;

public class MoveTests {
	static float X { get { return Play.Hero.transform.position.x; } }
	static float Y { get { return Play.Hero.transform.position.y; } }

	[Fact]
	public void RunSpeedsUpToMaxSpeedAndTurns () {
		var play = new Play().Type("10 left");
		var control = Play.Get<BananaControl>("Character");
		Assert.False(control.facingRight);
		Assert.True(Play.Hero.transform.localScale.x < 0);
		play.Type("30 left");
		// Speed tops out at 10, with velocity -10 while running left.
		Assert.Equal(10f, control.speed);
		Assert.Equal(-10f, Play.Get<Rigidbody2D>("Character").velocity.x);
		float x = X;
		play.Type("5 right");
		Assert.True(control.facingRight);
		Assert.True(X > x);
		// After the keys are released, the position holds to three decimals over 10 frames, so the
		// hero does not slide.
		play.Type("2");
		x = X;
		play.Type("10");
		Assert.Equal(x, X, 3);
	}

	[Fact]
	public void JumpOnlyFromGroundAndCutShortOnRelease () {
		var play = new Play().Type("1 jump", "30 jump");
		float full = Y;
		Assert.True(full > 0.5f);
		play.Type("1", "1 jump", "5");
		Assert.True(Y < full, "a second press in the air does not jump again");
		play.Type("60", "1 jump", "20");
		Assert.True(Y < full - 0.5f, "letting go while rising cuts the jump short");
	}

	[Fact]
	public void CameraFollowsWithinBoundsAndRefitsTalkBoxToNewWindow () {
		var play = new Play().Type("150 right");
		Assert.Equal(8f, Camera.main.transform.position.x, 1);
		// A 1600 by 1200 window gives a viewport height of 0.75, and the talk box is rescaled to
		// match: y 0.125 + 0.02 * 0.75 = 0.14 and height 0.3 * 0.75 = 0.225.
		play.Type("screen 1600 1200", "1");
		Assert.Equal(0.75f, Camera.main.rect.height, 3);
		Transform box = Play.Obj("GUI_Speech_TalkBox").transform;
		Assert.Equal(0.125f + 0.02f * 0.75f, box.localPosition.y, 3);
		Assert.Equal(0.3f * 0.75f, box.localScale.y, 3);
	}

	[Fact]
	public void PauseStopsTheWorldAndBlocksJump () {
		var play = new Play().Type("1 jump", "5", "1 pause");
		float y = Y;
		play.Type("30 left", "1 jump", "10");
		Assert.Equal(y, Y, 3);
		Assert.True(Play.Get<guiManager>("_GUI").paused);
		play.Type("1 pause", "60");
		Assert.False(Play.Get<guiManager>("_GUI").paused);
		Assert.Equal(-0.5f, Y, 2);
		play.Type("10 left");
		Assert.True(X < -5);
	}
}
