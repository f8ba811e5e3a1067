// The game's scenes, as the Unity editor would hold them: each is built from the project's own
// scripts, with blank placeholder textures, sprites and sound clips in place of the art.
using UnityEngine;

public static class Scenes
{
	public static void Add()
	{
		Engine.scenes["Splash"] = () =>
		{
			var music = Engine.Prefab("DontDestroyObject");
			Add<DontDestroyObject>(music);
			Add<General>(new GameObject("General")).dontDestroyObjectPrefab = music;
		};
		Engine.scenes["GameTitle"] = () => Add<GameTitle>(new GameObject("GameTitle"));
		Engine.scenes["Tutorial01"] = () => Add<Tutorial01>(new GameObject("Tutorial01"));
		Engine.scenes["Tutorial02"] = () => Add<Tutorial02>(new GameObject("Tutorial02"));
		Engine.scenes["TutorialAbout"] = () => Add<TutorialAbout>(new GameObject("TutorialAbout"));
		Engine.scenes["GamePlay"] = GamePlay;
		Engine.scenes["TryAgain"] = () =>
		{
			var screen = new GameObject("TryAgain");
			Add<TryAgain>(screen);
			Add<GameCenterUpload>(screen);
			Add<IOSSocialUseExample>(screen);
		};
		Engine.scenes["ScreenTest"] = () =>
		{
			Add<ScreenTest>(Box(new GameObject("ScreenTest"), 1, 1));
			Add<Help>(new GameObject("Help"));
		};
	}

	static void GamePlay()
	{
		Add<GameManager>(new GameObject("GameManager"));
		var bullet = Box(Engine.Prefab("bullet"), 0.2f, 0.4f);
		bullet.AddComponent<Rigidbody2D>();
		Add<Bullet>(bullet);
		// The hero keeps 0.22 scaled units from the walls: half its width at its scale of 0.6.
		var hero = Add<Hero>(Box(new GameObject("Hero"), 0.44f / 0.6f, 0.44f / 0.6f));
		hero.transform.position = new Vector3(0, -Camera.main.orthographicSize + 1, 0);
		hero.bulletPrefab = bullet;
		var explosion = Engine.Prefab("explosion");
		explosion.AddComponent<SpriteRenderer>();
		Add<Explosion>(explosion);
		var spawner = Add<Spawner>(new GameObject("Spawner"));
		spawner.transform.position = new Vector3(0, Camera.main.orthographicSize + 1, 0);
		// Each obstacle is twice as wide as the margin that the spawner keeps from the walls for it.
		float[] widths = { 0.968f, 1.948f, 2.868f, 3.848f };
		for (int i = 0; i < widths.Length; i++)
			foreach (var turn in new[] { "", "LR", "RR" })
			{
				var enemy = Add<Enemy>(Box(Engine.Prefab("enemy10" + (i + 1) + turn), widths[i], 0.4f));
				enemy.explosionPrefab = explosion;
				typeof(Spawner).GetField(enemy.name).SetValue(spawner, enemy.gameObject);
			}
		// Drawn at half scale, the pickup keeps 0.334 scaled units from the walls.
		spawner.powerUpPrefab = Add<PowerUp>(Box(Engine.Prefab("powerUp"), 1.336f, 1.336f)).gameObject;
		Add<BG_Lines>(Scenery("BG_Lines", 0, 0));
		Add<BackgroundL2>(Scenery("BackgroundL2", 0, 0));
		Add<BG_Icon_animation>(Scenery("BG_Icon", -1.5f, 2));
		Add<BG_Icon_animation2>(Scenery("BG_Icon2", 1.5f, -2));
	}

	/// <summary>Adds the component and fills each of its empty art fields with a blank placeholder named after the field.</summary>
	static T Add<T>(GameObject o) where T : Component, new()
	{
		var component = o.AddComponent<T>();
		foreach (var field in typeof(T).GetFields())
		{
			var art = field.FieldType == typeof(Texture) || field.FieldType == typeof(Texture2D) ? new Texture2D(64, 64)
				: field.FieldType == typeof(Sprite) ? new Sprite()
				: field.FieldType == typeof(AudioClip) ? new AudioClip() : (Object)null;
			if (art is null) continue;
			art.name = field.Name;
			field.SetValue(component, art);
		}
		return component;
	}

	static GameObject Scenery(string name, float x, float y)
	{
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.AddComponent<SpriteRenderer>().sprite = new Sprite { name = name };
		return o;
	}

	/// <summary>A sprite and a collider of the given size, before the object's scale.</summary>
	static GameObject Box(GameObject o, float width, float height)
	{
		o.AddComponent<SpriteRenderer>().sprite = new Sprite { name = o.name };
		o.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return o;
	}
}
