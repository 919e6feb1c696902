/*
 * Checks that Game.Start leads to the start screen with a screen-change cover that fills the whole
 * screen, and that a tap opens the package screen.
 */
using UnityEngine;
using Xunit;

[Collection("game")]
public class StartTests
{
	[Fact]
	public void SplashOpensTheStartScreenAndATapThePackages()
	{
		Game.Start();
		Assert.Equal(Constants.SCREEN_START, BaseCamera.CurrentScreen);
		// the black of the screen changes covers the whole screen
		Vector3 p = BaseCamera.goBlack.transform.position;
		Rect r = BaseCamera.goBlack.guiTexture.pixelInset;
		// The cover's position is a fraction of the screen, so p.x * width + inset.x must be 0,
		// and its size must be the screen's size.
		Assert.Equal(new Rect(0, 0, Screen.width, Screen.height), new Rect(p.x * Screen.width + r.x, p.y * Screen.height + r.y, r.width, r.height));
		Assert.NotNull(Game.Find("text_tap_to_play"));
		Assert.NotNull(Game.Find("btn_settings"));

		Game.Run("tap 400 240", "wait 2");
		Assert.Equal(Constants.SCREEN_PACKAGE, BaseCamera.CurrentScreen);
		Assert.NotNull(Game.Find("package_forest"));
		Assert.Null(Game.Find("text_tap_to_play"));
	}
}
