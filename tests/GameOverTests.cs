/*
 * Drives the try-again screen through the start program and checks the lines it prints:
 * leaderboard reports, drawn labels, posts, pop-ups and scene changes. Each test sets
 * GameManager's static mode and score before opening the screen. Passing Game.prefs again reopens
 * the same preferences file, so a stored best lasts across restarts.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameOverTests
{
	[Fact]
	public void Only_a_higher_score_is_kept_as_its_modes_best_and_sent_to_its_leaderboard()
	{
		GameManager.mode = 2;
		GameManager.score = 50;
		Assert.Contains("leaderboard hard gets 50", Game.Open("TryAgain"));
		// The same file still holds the best of 50, so an equal score of 50 is not reported again
		// and shows in two labels.
		var screen = Game.Open("TryAgain", Game.prefs);
		Assert.DoesNotContain("leaderboard", screen);
		Assert.Equal(2, Regex.Matches(screen, "label \"50\"").Count);
		GameManager.mode = 1;
		GameManager.score = 20;
		Assert.Contains("leaderboard easy gets 20", Game.Open("TryAgain", Game.prefs));
		Assert.Equal(50, PlayerPrefs.GetInt("highScore2"));
	}

	[Fact]
	public void Try_again_starts_a_new_game_and_back_opens_the_title()
	{
		Game.OpenTitle();
		GameManager.score = 12;
		Game.Load("TryAgain");
		Assert.Contains("scene GamePlay", Game.Run("tap 360 650"));
		Assert.Equal(0, GameManager.score);
		Game.Load("TryAgain");
		Assert.Contains("scene GameTitle", Game.Run("tap 360 1060"));
	}

	[Fact]
	public void The_share_buttons_show_the_boards_post_the_score_and_open_the_rating_page()
	{
		Game.Open("TryAgain");
		Assert.Contains("leaderboards", Game.Run("tap 128 110"));
		var facebook = Game.Run("tap 282 110");
		Assert.Contains("facebook post \"Can you beat my score", facebook);
		Assert.Contains("with image textureForPost", facebook);
		Assert.Contains("popup Posting: Post Success!", facebook);
		Assert.Contains("twitter post", Game.Run("tap 438 110"));
		Assert.Contains("open https://apps.example/app/id0000000000", Game.Run("tap 593 110"));
		Assert.Contains("scene GamePlay", Game.Run("tap 360 650"));
		Game.Load("TryAgain");
		// The first manager and its listeners went with the scene left for GamePlay, so the new
		// manager holds one listener and the post succeeds once, not twice.
		Assert.Single(Regex.Matches(Game.Run("tap 438 110"), "Post Success!"));
	}
}
