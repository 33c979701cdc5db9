// Stand-in for the Unity engine (UnityEngine), which can't be had here. Not Unity: it holds only
// the members that the scripts, the example and the tests call, and a small host API (Host) that
// plays Unity's part: it runs frames, queues input and loads levels. No scene file is read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		public static void Destroy(Object obj) { if (obj is GameObject go) Host.objects.Remove(go); }
		public static void DontDestroyOnLoad(Object target) => ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		public static Object FindObjectOfType(Type type) =>
			Host.objects.Where(g => g.activeSelf).SelectMany(g => g.components).FirstOrDefault(type.IsInstanceOfType);
	}

	public class GameObject : Object
	{
		public readonly List<Component> components = new List<Component>();
		internal bool kept;
		public bool activeSelf { get; private set; } = true;
		public string tag;
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			Host.objects.Add(this);
			transform = (Transform)AddComponent("Transform");
		}

		// Finds the component class by its name, as Unity does for AddComponent(string).
		public Component AddComponent(string className)
		{
			Type type = typeof(Component).Assembly.GetTypes().Single(t => t.Name == className && t.IsSubclassOf(typeof(Component)));
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);
		public void SetActive(bool value) => activeSelf = value;
		public static GameObject Find(string name) => Host.objects.FirstOrDefault(g => g.activeSelf && g.name == name);
		public static GameObject[] FindGameObjectsWithTag(string tag) => Host.objects.Where(g => g.activeSelf && g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => (Rigidbody)GetComponent("Rigidbody");
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public Component GetComponent(string type) => gameObject.GetComponent(type);

		// Calls the named method, public or not, on every component of this object that has it.
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var component in gameObject.components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if (method == null) continue;
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
				received = true;
			}
			if (!received) throw new MissingMethodException($"SendMessage {methodName} has no receiver on {name}");
		}
	}

	public class MonoBehaviour : Component { internal bool started; }
	public class Transform : Component { public Vector3 forward = new Vector3(0, 0, 1); }
	public class Collider : Component { }
	public class WheelCollider : Collider { public float rpm, motorTorque; }
	public class Collision { public GameObject gameObject; }

	public class Rigidbody : Component
	{
		public Vector3 centerOfMass, velocity;
		public float drag;
		public RigidbodyConstraints constraints;
	}

	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4 }

	public class AudioSource : Component
	{
		float level = 1;
		public float volume { get => level; set => level = Math.Clamp(value, 0, 1); }
		public bool isPlaying;
		public void Play() => isPlaying = true;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3();
		public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion { public static Quaternion identity => new Quaternion(); }

	// Keeps the translation and the scale, all that GUI needs; rotation is not kept.
	public struct Matrix4x4
	{
		internal Vector3 position, scale;
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { position = pos, scale = s };
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() => $"(x:{x}, y:{y}, width:{width}, height:{height})";
	}

	public class Texture { }
	public class GUIStyle { public int fontSize; }
	public class GUISkin { public GUIStyle label = new GUIStyle(), button = new GUIStyle(); }
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public enum KeyCode { None, Escape }
	public class AsyncOperation { }

	public static class GUI
	{
		static readonly GUISkin builtInSkin = new GUISkin();
		static GUISkin current = builtInSkin;
		// As in Unity, setting no skin gives the built-in one.
		public static GUISkin skin { get => current; set => current = value ?? builtInSkin; }
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1, 1, 1));
		// What the last frame drew, for the host to print: buttons with their screen rects, labels.
		public static readonly List<string> drawn = new List<string>();
		internal static Vector3? click;

		public static void Box(Rect position, string text, GUIStyle style) { }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true, float imageAspect = 0) { }
		public static void Label(Rect position, string text, GUIStyle style = null) => drawn.Add("label " + text);

		// True when this frame's click, mapped from screen to GUI space, falls inside; the click is used up.
		public static bool Button(Rect position, string text, GUIStyle style = null)
		{
			Vector3 s = matrix.scale, p = matrix.position;
			drawn.Add($"button {position.x * s.x + p.x},{position.y * s.y + p.y} {position.width * s.x}x{position.height * s.y} {text}");
			if (click is not Vector3 c) return false;
			float x = (c.x - p.x) / s.x, y = (c.y - p.y) / s.y;
			if (x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height) return false;
			click = null;
			return true;
		}
	}

	public static class Screen { public static int width = 1024, height = 768; }
	public static class Time { public static float timeScale = 1; }

	public static class Input
	{
		internal static KeyCode key;
		public static bool GetKeyDown(KeyCode code) => key == code;
	}

	public static class Application
	{
		public static string loadedLevelName, openedURL;
		internal static string asked;
		public static void LoadLevel(string name) => asked = name;
		public static AsyncOperation LoadLevelAsync(string name)
		{
			asked = name ?? throw new ArgumentNullException(nameof(name), "LoadLevelAsync needs a level name");
			return new AsyncOperation();
		}
		public static void OpenURL(string url) => openedURL = url;
	}

	// Kept in memory only.
	public static class PlayerPrefs
	{
		public static readonly Dictionary<string, int> saved = new Dictionary<string, int>();
		public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => saved[key] = value;
		public static bool HasKey(string key) => saved.ContainsKey(key);
	}

	/// <summary>Unity's part, for the example and the tests.</summary>
	public static class Host
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		// Builds a level's objects when it is loaded.
		public static Action<string> buildLevel;
		static readonly List<(MonoBehaviour owner, IEnumerator routine)> coroutines = new List<(MonoBehaviour, IEnumerator)>();

		static List<MonoBehaviour> Behaviours() => objects.Where(g => g.activeSelf).SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();

		static object Call(MonoBehaviour behaviour, string method) => behaviour.GetType()
			.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null)?.Invoke(behaviour, null);

		// One frame: Start for new behaviours (an IEnumerator Start runs on as a coroutine), Update,
		// the coroutines, OnGUI; then the level asked for, if any, is loaded.
		public static void Frame()
		{
			var running = coroutines.ToArray();
			foreach (var behaviour in Behaviours().Where(b => !b.started))
			{
				behaviour.started = true;
				if (Call(behaviour, "Start") is IEnumerator routine && routine.MoveNext()) coroutines.Add((behaviour, routine));
			}
			foreach (var behaviour in Behaviours()) Call(behaviour, "Update");
			foreach (var c in running)
				if (!objects.Contains(c.owner.gameObject) || !c.routine.MoveNext()) coroutines.Remove(c);
			GUI.drawn.Clear();
			foreach (var behaviour in Behaviours()) Call(behaviour, "OnGUI");
			GUI.click = null;
			Input.key = KeyCode.None;
			if (Application.asked != null) Load(Application.asked);
		}

		public static void Click(float x, float y) => GUI.click = new Vector3(x, y, 0);
		public static void Key(KeyCode code) => Input.key = code;

		// Drops every object not kept with DontDestroyOnLoad, then builds the level.
		public static void Load(string level)
		{
			objects.RemoveAll(g => !g.kept);
			Application.asked = null;
			Application.loadedLevelName = level;
			buildLevel?.Invoke(level);
		}

		// A new game, as if the program had just started; for the tests.
		public static void Reset()
		{
			objects.Clear();
			coroutines.Clear();
			PlayerPrefs.saved.Clear();
			Application.asked = Application.loadedLevelName = Application.openedURL = null;
			Time.timeScale = 1;
		}
	}
}
