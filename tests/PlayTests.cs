/*
 * Tests of the play scene, driven through a Game harness that opens scenes, runs scripted taps,
 * keys and waits, and returns a text listing of the screen for the assertions to search. Most
 * tests start from OpenPlay, then set or read static fields on GameManager, Spawner and Hero
 * directly. These statics are shared between tests, so a test that changes GameManager.mode puts
 * it back to 1 before it ends.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
	/// <summary>Opens play with the spawner held back, so that only what a test places falls.</summary>
	static Hero OpenPlay()
	{
		Game.Open("GamePlay");
		// A value far beyond any wait used here keeps timed spawns out of every assertion.
		Spawner.nextSpawn = 1e6f;
		return Game.Find("Hero").GetComponent<Hero>();
	}

	static Spawner TheSpawner() => Game.Find("Spawner").GetComponent<Spawner>();

	[Fact]
	public void The_hero_runs_and_turns_on_a_left_tap_on_space_and_at_the_walls()
	{
		var hero = OpenPlay();
		Assert.True(hero.transform.position.x < 0);
		// A tap at x 100 is on the left half of the screen.
		Game.Run("tap 100 1200");
		Assert.Equal(-1, hero.direction);
		Game.Run("key space");
		Assert.Equal(1, hero.direction);
		// After a second moving right the hero reaches the right wall and turns back to -1, while
		// it stays inside the left bound.
		Game.Run("wait 1");
		Assert.Equal(-1, hero.direction);
		Assert.True(hero.transform.position.x > -Hero.camWidth);
	}

	[Fact]
	public void A_right_tap_fires_only_with_ammo_and_the_hero_empties_at_zero()
	{
		var hero = OpenPlay();
		Assert.DoesNotContain("bullet", Game.Run("tap 600 1200"));
		GameManager.bullets = 1;
		// One frame has to run before the sprite shows the loaded state.
		Game.Run("wait 0");
		Assert.Equal("heroLoaded", hero.sprite.sprite.name);
		var screen = Game.Run("tap 600 1200");
		Assert.Contains("object bullet(Clone)", screen);
		Assert.Equal(0, GameManager.bullets);
		Assert.Equal("heroEmpty", hero.sprite.sprite.name);
		// Within two seconds the fired bullet has left the screen.
		Assert.DoesNotContain("bullet(Clone)", Game.Run("wait 2"));
	}

	[Fact]
	public void The_spawner_drops_obstacles_and_an_ammo_pickup_in_every_sixth_slot_while_ammo_is_below_three()
	{
		OpenPlay();
		GameManager.mode = 1;
		// Seven spawns give six obstacles and one pickup, because the sixth slot holds the pickup
		// while ammo is below three.
		for (int i = 0; i < 7; i++) TheSpawner().addEnemy();
		// The length check counts only plain names such as enemy101(Clone), so spinning variants
		// with extra letters are not counted.
		Assert.Equal(6, Engine.objects.Count(o => o.name.StartsWith("enemy") && o.name.Length == "enemy101(Clone)".Length));
		Assert.Single(Engine.objects, o => o.name == "powerUp(Clone)");
		GameManager.bullets = 3;
		for (int i = 0; i < 7; i++) TheSpawner().addEnemy();
		Assert.Single(Engine.objects, o => o.name == "powerUp(Clone)");
		GameManager.mode = 2;
		TheSpawner().addEnemy();
		var spinning = Engine.objects.Last();
		// In mode 2 the spawned obstacle's name carries L or R plus R, and after one frame it is
		// turned 5 degrees one way or the other.
		Assert.Matches("enemy10[1-4][LR]R\\(Clone\\)", spinning.name);
		Game.Run("wait 0");
		Assert.Equal(5, System.Math.Abs(spinning.transform.rotation.eulerAngles.z));
		// Mode is static, so it is restored for the other tests.
		GameManager.mode = 1;
	}

	[Fact]
	public void A_pickup_adds_ammo_and_a_bullet_removes_an_obstacle_with_itself()
	{
		var hero = OpenPlay();
		GameManager.bullets = 2;
		Object.Instantiate(TheSpawner().powerUpPrefab, hero.transform.position, Quaternion.identity);
		var screen = Game.Run("wait 0");
		Assert.Equal(3, GameManager.bullets);
		Assert.Contains("label \"*3\"", screen);
		Assert.DoesNotContain("powerUp(Clone)", screen);
		// Firing uses the third bullet, and the obstacle is then placed 2.5 units straight above
		// the hero, in its path.
		Game.Run("tap 600 1200");
		var p = hero.transform.position;
		Object.Instantiate(TheSpawner().enemy101, new Vector3(p.x, p.y + 2.5f, 0), Quaternion.identity);
		screen = Game.Run("wait 0.5");
		Assert.DoesNotContain("bullet(Clone)", screen);
		Assert.DoesNotContain("enemy101(Clone)", screen);
		Assert.Contains("object Hero", screen);
	}

	[Fact]
	public void An_obstacle_that_meets_the_hero_freezes_the_score_and_opens_the_game_over_screen()
	{
		var hero = OpenPlay();
		Object.Instantiate(TheSpawner().enemy104, hero.transform.position, Quaternion.identity);
		var screen = Game.Run("wait 0");
		Assert.DoesNotContain("object Hero", screen);
		Assert.Contains("object explosion(Clone)", screen);
		// The score is saved to show that it stops rising once the hero is gone.
		var score = GameManager.score;
		Assert.Contains("scene GamePlay", Game.Run("wait 0.5"));
		Assert.Equal(score, GameManager.score);
		Assert.Contains("scene TryAgain", Game.Run("wait 0.5"));
	}

	[Fact]
	public void The_score_rises_four_a_second_and_the_speed_one_every_four_seconds_in_each_game_up_to_90()
	{
		Game.Open("GamePlay");
		// Removing the hero keeps any collision from ending the run.
		Object.Destroy(Game.Find("Hero"));
		Game.Run("wait 9");
		// Nine seconds at four points a second give about 36, and the range allows for frame
		// timing.
		Assert.InRange(GameManager.score, 35, 37);
		Assert.Equal(44, GameManager.speed);
		Assert.DoesNotContain(Engine.objects, o => o.name.StartsWith("enemy") && o.transform.position.y < -Hero.camHeight - 1);
		// The reload restarts the count: after 4.1 seconds speed is 43, one step up from 42.
		Game.Load("GamePlay");
		Object.Destroy(Game.Find("Hero"));
		Game.Run("wait 4.1");
		Assert.InRange(GameManager.score, 15, 17);
		Assert.Equal(43, GameManager.speed);
		// Starting at 89, 8.1 seconds would give two steps, but speed stops at 90.
		GameManager.speed = 89;
		Game.Run("wait 8.1");
		Assert.Equal(90, GameManager.speed);
	}
}
