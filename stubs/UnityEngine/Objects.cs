// Stand-in for the Unity engine, which cannot run here: game objects, their components and the
// assets that the game's scripts hold, with only the members that they call. Engine.cs runs them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>As in Unity, a destroyed object equals null.</summary>
		public static bool operator ==(Object a, Object b) => a is null || a.destroyed ? b is null || b.destroyed : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object other) => ReferenceEquals(this, other);
		public override int GetHashCode() => base.GetHashCode();

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Clone((GameObject)original, position, rotation);
		public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);
		public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keep = true;
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab, keep, seen;

		public GameObject(string name)
		{
			this.name = name;
			Engine.Add(this);
			AddComponent<Transform>();
		}

		public Transform transform => (Transform)components[0];

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this, name = name };
			components.Add(component);
			Engine.Added(component);
			return component;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;
		public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();

		public Component GetComponent(Type type) => gameObject.GetComponent(type);
		public Component GetComponent(string type) => gameObject.GetComponent(type);
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component Copy() => (Component)MemberwiseClone();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.InvokeRepeating(this, methodName, time, repeatRate);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Moves in world space; Space.Self is not used by the game.</summary>
		public void Translate(Vector3 translation, Space relativeTo) => position = position + translation;

		public void Rotate(Vector3 eulers) => rotation.eulerAngles = rotation.eulerAngles + eulers;
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
	}

	public class Collider2D : Component
	{
	}

	/// <summary>A box of the given size around its object's position, scaled by its object's scale.</summary>
	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	/// <summary>There is no sound device: a played clip prints a line.</summary>
	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1)
			=> Console.WriteLine("sound " + clip?.name + (volume == 1 ? "" : " at volume " + volume));
	}

	/// <summary>The one orthographic camera, at the origin, looking at a view 5 units high each way.</summary>
	public class Camera : Component
	{
		public static Camera main { get; } = new Camera();

		public float orthographicSize = 5;
		public float aspect => (float)Screen.width / Screen.height;

		public Vector3 ScreenToWorldPoint(Vector3 p)
			=> new Vector3((p.x / Screen.width * 2 - 1) * orthographicSize * aspect, (p.y / Screen.height * 2 - 1) * orthographicSize, 0);
	}
}
