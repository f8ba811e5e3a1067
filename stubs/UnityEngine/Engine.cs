// Stand-in for the Unity engine, which cannot run here: the player loop that Unity runs for the
// game's scripts, at 60 frames a second. The start program registers its scenes here, loads the
// first one and runs frames; Unity's own API (Application.LoadLevel and the rest) calls into it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const int framesPerSecond = 60;

		/// <summary>The scenes that Application.LoadLevel opens, each built by the start program.</summary>
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene { get; private set; }
		/// <summary>A line per GUI control drawn in the last frame.</summary>
		public static readonly List<string> controls = new List<string>();
		public static IReadOnlyList<GameObject> objects => live;

		internal static int frames, levelFrames;
		internal static string sceneToLoad;
		static readonly List<GameObject> live = new List<GameObject>();
		static readonly List<GameObject> toDestroy = new List<GameObject>();
		static readonly List<Component> toAwake = new List<Component>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static bool building;

		/// <summary>A coroutine (steps) or a repeating invoke (method), due again at time next.</summary>
		class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public MethodInfo method;
			public float next, rate;
		}

		/// <summary>Forgets every object, scene and timer, as a new start of the player would.</summary>
		public static void Reset()
		{
			foreach (var o in live.ToList()) Remove(o);
			scenes.Clear();
			toDestroy.Clear();
			toAwake.Clear();
			routines.Clear();
			touching.Clear();
			frames = levelFrames = 0;
			sceneToLoad = scene = null;
			GUI.skin = null;
		}

		/// <summary>A template for Object.Instantiate, which is not in the scene.</summary>
		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name) { prefab = true };
			live.Remove(prefab);
			return prefab;
		}

		/// <summary>Leaves every object kept by DontDestroyOnLoad and builds the named scene.</summary>
		public static void LoadScene(string name)
		{
			if (!scenes.TryGetValue(name, out var build))
			{
				Console.WriteLine("no scene named " + name);
				return;
			}
			foreach (var o in live.Where(o => !o.keep).ToList()) Remove(o);
			routines.RemoveAll(r => r.owner.destroyed);
			levelFrames = 0;
			scene = name;
			building = true;
			build();
			building = false;
			var waking = toAwake.ToList();
			toAwake.Clear();
			foreach (var c in waking) Send(c, "Awake");
		}

		/// <summary>
		/// Runs one frame. A tap at a screen point, counted from the top left, is a touch and a click
		/// for this frame only, as a key press is.
		/// </summary>
		public static void Frame(Vector2? tap = null, string key = null)
		{
			frames++;
			levelFrames++;
			Input.Set(tap, key);
			GUI.tap = tap;
			controls.Clear();
			RunStarts();
			MoveBodies();
			foreach (var b in Started()) Send(b, "Update");
			foreach (var r in routines.ToList())
				if (Time.time >= r.next - 0.0001f && !Step(r)) routines.Remove(r);
			foreach (var o in live.ToList())
			{
				if (InView(o)) o.seen = true;
				else if (o.seen)
				{
					o.seen = false;
					Tell(o, "OnBecameInvisible");
				}
			}
			foreach (var b in Started()) Send(b, "OnGUI");
			RunStarts();
			foreach (var o in toDestroy) Remove(o);
			toDestroy.Clear();
			routines.RemoveAll(r => r.owner.destroyed);
			if (sceneToLoad != null)
			{
				var name = sceneToLoad;
				sceneToLoad = null;
				LoadScene(name);
			}
		}

		/// <summary>Whether the object's box, or its position when it has none, is in the camera's view.</summary>
		public static bool InView(GameObject o)
		{
			float h = Camera.main.orthographicSize, w = h * Camera.main.aspect;
			return Overlap(Bounds(o), new Rect(-w, -h, 2 * w, 2 * h));
		}

		internal static void Add(GameObject o) => live.Add(o);

		internal static void Added(Component c)
		{
			// Public GUIStyle fields start as new styles, as Unity's serializer makes them.
			foreach (var f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null) f.SetValue(c, new GUIStyle());
			if (c.gameObject.prefab) return;
			if (building) toAwake.Add(c);
			else Send(c, "Awake");
		}

		internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
		{
			var clone = new GameObject(original.name + "(Clone)");
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = original.transform.localScale;
			foreach (var c in original.components.Skip(1))
			{
				var copy = c.Copy();
				copy.gameObject = clone;
				copy.name = clone.name;
				clone.components.Add(copy);
			}
			Tell(clone, "Awake");
			return clone;
		}

		internal static void Destroy(GameObject o) => toDestroy.Add(o);

		internal static void InvokeRepeating(MonoBehaviour owner, string name, float time, float rate)
			=> routines.Add(new Routine { owner = owner, method = Method(owner.GetType(), name), next = Time.time + time, rate = rate });

		internal static Collider2D ColliderAt(Vector2 point)
			=> live.Select(o => o.GetComponent<BoxCollider2D>()).FirstOrDefault(c => c != null && Overlap(Bounds(c.gameObject), new Rect(point.x, point.y, 0, 0)));

		static void Remove(GameObject o)
		{
			o.destroyed = true;
			foreach (var c in o.components) c.destroyed = true;
			live.Remove(o);
		}

		static List<MonoBehaviour> Behaviours() => live.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

		static List<MonoBehaviour> Started() => Behaviours().FindAll(b => b.started);

		/// <summary>Start runs once, before a behaviour's first Update, and for those made this frame at its end.</summary>
		static void RunStarts()
		{
			for (List<MonoBehaviour> waiting; (waiting = Behaviours().FindAll(b => !b.started)).Count > 0;)
				foreach (var b in waiting)
				{
					b.started = true;
					Send(b, "Start");
				}
		}

		/// <summary>Each body moves by its velocity; colliders that begin to overlap tell both objects.</summary>
		static void MoveBodies()
		{
			foreach (var body in live.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null).ToList())
				body.transform.position = body.transform.position + (Vector3)body.velocity * Time.deltaTime;
			var boxes = live.Select(o => o.GetComponent<BoxCollider2D>()).Where(b => b != null).Select(b => (box: b, bounds: Bounds(b.gameObject))).ToList();
			var now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
				{
					var (a, b) = (boxes[i].box, boxes[j].box);
					if (Overlap(boxes[i].bounds, boxes[j].bounds) && now.Add((a, b)) && !touching.Contains((a, b)))
					{
						Tell(a.gameObject, "OnTriggerEnter2D", b);
						Tell(b.gameObject, "OnTriggerEnter2D", a);
					}
				}
			touching = now;
		}

		static Rect Bounds(GameObject o)
		{
			var box = o.GetComponent<BoxCollider2D>();
			var t = o.transform;
			float w = box == null ? 0 : box.size.x * Math.Abs(t.localScale.x), h = box == null ? 0 : box.size.y * Math.Abs(t.localScale.y);
			return new Rect(t.position.x - w / 2, t.position.y - h / 2, w, h);
		}

		static bool Overlap(Rect a, Rect b) => a.x <= b.x + b.width && b.x <= a.x + a.width && a.y <= b.y + b.height && b.y <= a.y + a.height;

		static void Tell(GameObject o, string message, params object[] args)
		{
			foreach (var c in o.components.ToList()) Send(c, message, args);
		}

		/// <summary>Calls the message by name, whatever its access; one that returns IEnumerator runs as a coroutine.</summary>
		static void Send(Component c, string message, params object[] args)
		{
			if (Method(c.GetType(), message)?.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null) is IEnumerator steps)
			{
				var routine = new Routine { owner = (MonoBehaviour)c, steps = steps };
				if (Step(routine)) routines.Add(routine);
			}
		}

		static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out var method))
				methods[(type, name)] = method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method;
		}

		/// <summary>Runs a routine once; false when a coroutine has ended.</summary>
		static bool Step(Routine r)
		{
			if (r.steps == null)
			{
				r.method.Invoke(r.owner, BindingFlags.DoNotWrapExceptions, null, null, null);
				r.next += r.rate;
				return true;
			}
			if (!r.steps.MoveNext()) return false;
			r.next = Time.time + (r.steps.Current is WaitForSeconds wait ? wait.seconds : 0.001f);
			return true;
		}
	}
}
