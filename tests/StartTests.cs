/*
 * Checks the title screen and the first spawn, using Play(false) so the test makes the Return
 * press itself.
 */
using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void TitleShowsCreditLetterboxesAndStartsOrQuits () {
		// In a 4:3 window the view is 0.75 high, leaving a bar of (1 - 0.75) / 2 = 0.125 below.
		var play = new Play(false).Type("screen 1600 1200", "2");
		Assert.Contains("label: Created By: Jordan Vale", play.Output.ToString());
		Rect r = Camera.main.rect;
		Assert.Equal(0.75f, r.height, 3);
		Assert.Equal(0.125f, r.y, 3);
		play.Type("1 fire", "1");
		Assert.Equal(1, Application.loadedLevel);
		var quit = new Play(false).Type("1 pause");
		Assert.True(quit.Host.quit);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void HeroSpawnsAboveSpawnPointWithCameraTrackAndFade () {
		// One frame after Return the hero is one unit above the spawn point and the fader is
		// opaque.
		var play = new Play(false).Type("1 return", "1");
		Assert.Equal(Play.Pos("spawnPoint").y + 1, Play.Hero.transform.position.y, 2);
		Assert.Equal(1f, Play.Get<GUITexture>("_screenFader").color.a, 1);
		Assert.Equal(12f, Camera.main.orthographicSize);
		var control = Play.Get<CameraControl>("CameraMain");
		Assert.Equal(new Vector2(8, 18), control.maxXAndY);
		Assert.Equal(new Vector2(-10, -0.5f), control.minXAndY);
		Assert.True(Play.Get<AudioSource>("CameraMain").isPlaying);
		Assert.Equal("policeTheme", Play.Get<AudioSource>("CameraMain").clip.name);
		play.Type("60");
		Assert.Equal(0f, Play.Get<GUITexture>("_screenFader").color.a);
		Assert.Equal(-0.5f, Play.Hero.transform.position.y, 2);
	}
}
