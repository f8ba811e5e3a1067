/*
 * Tests of the splash, title, tutorial, credits and screen-test scenes, each driven by opening a
 * scene and running taps or waits through the Game harness. Opening with Game.prefs is how a test
 * reaches a scene after the tutorial has already been seen, while a plain Open shows first-run
 * behaviour. The uGUI title buttons are built by hand because the test wires their four Text
 * fields itself.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void Splash_sets_the_font_resets_the_game_and_opens_the_title_after_two_seconds_or_on_a_tap()
	{
		// A nonzero score shows that the splash resets it.
		GameManager.score = 7;
		Game.Open("Splash");
		Assert.Equal(36, General.fontSize);
		Assert.Equal(0, GameManager.score);
		// At 1.9 seconds the splash is still open, and by 2.1 seconds the title is open.
		Assert.Contains("scene Splash", Game.Run("wait 1.9"));
		Assert.Contains("scene GameTitle", Game.Run("wait 0.2"));
		Game.Open("Splash");
		Assert.Contains("object DontDestroyObject(Clone)", Game.Run("tap 500 300"));
		Assert.Contains("object DontDestroyObject(Clone)", Game.Run("tap 200 1150"));
	}

	/// <summary>
	/// 1080 and 1081 sit on either side of the boundary between the two top bands.
	/// </summary>
	[Theory]
	[InlineData(512, 24)]
	[InlineData(750, 36)]
	[InlineData(1080, 64)]
	[InlineData(1081, 72)]
	public void Each_screen_width_band_has_its_font_size(int width, int fontSize)
	{
		Game.Open("Splash");
		// The width is put back before the assertion so that a failure cannot leave the fake width
		// for other tests.
		General.screenWidth = width;
		Game.Find("General").GetComponent<General>().DefineFontSize();
		General.screenWidth = Screen.width;
		Assert.Equal(fontSize, General.fontSize);
	}

	[Fact]
	public void Easy_and_Hard_select_the_mode_which_the_title_shows_again_after_the_credits()
	{
		Game.OpenTitle();
		Assert.Contains("button \"[ Hard ]\"", Game.Run("tap 480 990"));
		Assert.Equal(2, GameManager.mode);
		// The credits page opens, and the tap at the bottom returns to a title that still marks
		// Hard.
		Assert.Contains("scene TutorialAbout", Game.Run("tap 610 1150"));
		Assert.Contains("button \"[ Hard ]\"", Game.Run("tap 360 1120"));
		Assert.Contains("button \"[ Easy ]\"", Game.Run("tap 240 990"));
		Assert.Equal(1, GameManager.mode);
	}

	[Fact]
	public void Start_shows_the_tutorial_the_first_time_ever_and_again_once_the_preferences_are_cleared()
	{
		Game.OpenTitle();
		Assert.Contains("scene Tutorial01", Game.Run("tap 360 640"));
		Game.Open("GameTitle", Game.prefs);
		Assert.Contains("scene GamePlay", Game.Run("tap 360 640"));
		// Seeding highScore1 with 40 shows the reset: after SetPrefs and a tap it reads 0, and
		// Start leads to the tutorial again.
		PlayerPrefs.SetInt("highScore1", 40);
		Game.Open("Splash", Game.prefs);
		Game.Find("General").GetComponent<General>().SetPrefs();
		Game.Run("tap 1 1");
		Assert.Equal(0, PlayerPrefs.GetInt("highScore1"));
		Assert.Contains("scene Tutorial01", Game.Run("tap 360 640"));
	}

	[Fact]
	public void How_to_play_shows_both_hints_and_its_pages_lead_to_play()
	{
		Game.OpenTitle();
		var page = Game.Run("tap 200 1150");
		Assert.Contains("T o u c h   B o t t o m   L e f t", page);
		Assert.Contains("T o u c h   B o t t o m   R i g h t", page);
		// A tap near the top moves to the second page, and a tap near the bottom of that page
		// starts play.
		Assert.Contains("scene Tutorial02", Game.Run("tap 400 80"));
		Assert.Contains("scene GamePlay", Game.Run("tap 360 1120"));
	}

	[Fact]
	public void The_uGUI_title_buttons_start_play_in_the_chosen_mode()
	{
		Game.Open("GameTitle");
		GameManager.mode = 1;
		var buttons = new GameObject("Canvas").AddComponent<GameTitleButtons>();
		buttons.EasyModeOn = new GameObject("EasyOn").AddComponent<Text>();
		buttons.EasyModeOff = new GameObject("EasyOff").AddComponent<Text>();
		buttons.HardModeOn = new GameObject("HardOn").AddComponent<Text>();
		buttons.HardModeOff = new GameObject("HardOff").AddComponent<Text>();
		// One frame runs so that the hand-built component starts before its methods are called.
		Game.Run("wait 0");
		// The chosen mode gets brackets in its on text, and the other mode's off text is plain.
		buttons.HardMode();
		Assert.Equal("[Hard]", buttons.HardModeOn.text);
		Assert.Equal("Easy", buttons.EasyModeOff.text);
		buttons.LoadLevel();
		Assert.Contains("scene GamePlay", Game.Run("wait 0"));
		Assert.Equal(2, GameManager.mode);
	}

	[Fact]
	public void The_screen_test_shows_the_screen_and_Help_removes_only_the_object_under_a_touch()
	{
		var screen = Game.Open("ScreenTest");
		foreach (var label in new[] { "720", "1280", "321", "5", "2.8125", "TEST" })
			Assert.Contains("label \"" + label + "\"", screen);
		Assert.Contains("object ScreenTest -0.89 0", screen);
		// A touch away from the ScreenTest object leaves it in place, and only a touch over it
		// removes it.
		Assert.Contains("object ScreenTest", Game.Run("tap 600 200"));
		Assert.DoesNotContain("object ScreenTest", Game.Run("tap 246 640"));
	}
}
