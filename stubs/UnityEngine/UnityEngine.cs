// A plain stand-in for the Unity engine, not Unity itself: only the members that the game's scripts call
// and the host sets, and Player, the frame loop of the Unity player. No graphics, sound or physics engine.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
public struct Vector2 { public float x, y; public Vector2(float x, float y) { this.x = x; this.y = y; } }

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	public static Vector3 left => new Vector3(-1, 0, 0);
	public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
	public static Vector3 Lerp(Vector3 a, Vector3 b, float t) {
		t = System.Math.Clamp(t, 0, 1);
		return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}
}

public struct Quaternion { public static Quaternion identity; }

public struct Color { public float r, g, b, a; public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; } }

public class Object {
	internal virtual bool Alive => true;
	public static implicit operator bool(Object o) => o != null && o.Alive;
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		var g = original.Clone(null);
		g.name += "(Clone)";
		g.transform.position = position;
		Player.Add(g);
		return g;
	}
	public static void Destroy(GameObject g) => Player.doomed.Add(g);
}

public class GameObject : Object {
	public string name, tag = "Untagged";
	public Transform transform = new Transform();
	internal List<Component> components = new List<Component>();
	internal bool gone;
	internal override bool Alive => !gone;
	/// <summary>
	/// Components come as instances, not types as in Unity, and a new object joins the scene only
	/// through Player.Add, whereas Unity puts it into the active scene at once.
	/// </summary>
	public GameObject(string name, params Component[] with) {
		this.name = name;
		foreach (var c in with.Prepend(transform)) { c.gameObject = this; components.Add(c); }
	}
	public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	internal GameObject Clone(Transform parent) {
		var g = new GameObject(name, components.Skip(1).Select(c => c.Copy()).ToArray()) { tag = tag };
		g.transform.parent = parent;
		g.transform.local = transform.local;
		g.transform.localScale = transform.localScale;
		foreach (var child in transform.children) child.gameObject.Clone(g.transform);
		return g;
	}
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	internal override bool Alive => gameObject;
	public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	internal Component Copy() => (Component)MemberwiseClone();
}

public class MonoBehaviour : Component { }

public class Transform : Component {
	Transform up;
	internal List<Transform> children = new List<Transform>();
	internal Vector3 local;
	public Vector3 localScale = new Vector3(1, 1, 1);
	/// <summary>
	/// Keeps the local offset, so the world position moves, and the old parent keeps the child in
	/// its list; Unity keeps the world position and detaches the child.
	/// </summary>
	public Transform parent { get => up; set { up = value; value?.children.Add(this); } }
	Vector3 origin => up == null ? new Vector3() : up.position;
	public Vector3 position {
		get => new Vector3(origin.x + local.x, origin.y + local.y, origin.z + local.z);
		set => local = new Vector3(value.x - origin.x, value.y - origin.y, value.z - origin.z);
	}
	public void Translate(float x, float y, float z) => local = new Vector3(local.x + x, local.y + y, local.z + z);
	public void Translate(Vector3 v) => Translate(v.x, v.y, v.z);
}

public class Collider2D : Component { public Vector2 size = new Vector2(1, 1); }
public class GUIText : Component { public string text = ""; public int fontSize; }
public class GUITexture : Component {
	public float x, y, width, height;
	public bool HitTest(Vector2 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
}
public class SpriteRenderer : Component { public Color color = new Color(1, 1, 1, 1); }
public class AudioClip : Object { public string name; }
public class AudioSource : Component {
	public AudioClip clip;
	/// <summary>
	/// Prints a line instead of playing any sound.
	/// </summary>
	public void Play() => System.Console.WriteLine("sound: " + clip.name);
}

/// <summary>
/// deltaTime is a fixed 0.02 here, not Unity's measured frame time.
/// </summary>
public static class Time { public static float time, deltaTime = 0.02f; }
public static class Screen { public static int width = 320; }

public struct Touch { public Vector2 position; }
public static class Input {
	public static HashSet<string> keys = new HashSet<string>();
	public static List<Touch> touches = new List<Touch>();
	/// <summary>
	/// An unknown key name gives false here; Unity throws an ArgumentException.
	/// </summary>
	public static bool GetKey(string name) => keys.Contains(name);
	public static int touchCount => touches.Count;
	public static Touch GetTouch(int index) => touches[index];
}

public static class Random {
	static System.Random r = new System.Random();
	public static int Range(int min, int max) => r.Next(min, max);
}

public static class PlayerPrefs {
	public static string file = "prefs.txt";
	static Dictionary<string, string> Read() =>
		File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('=')).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
	static void Write(string key, object value) {
		var d = Read();
		d[key] = System.Convert.ToString(value, CultureInfo.InvariantCulture);
		File.WriteAllLines(file, d.Select(p => p.Key + "=" + p.Value));
	}
	public static bool HasKey(string key) => Read().ContainsKey(key);
	public static int GetInt(string key) => Read().TryGetValue(key, out var v) && int.TryParse(v, out var i) ? i : 0;
	public static float GetFloat(string key) => Read().TryGetValue(key, out var v) ? float.Parse(v, CultureInfo.InvariantCulture) : 0;
	public static void SetInt(string key, int value) => Write(key, value);
	public static void SetFloat(string key, float value) => Write(key, value);
}

public static class Application {
	public static System.Action<int> scenes;
	internal static int next = -1;
	public static bool quit;
	public static void LoadLevel(int index) => next = index;
	public static void Quit() => quit = true;
	public static void OpenURL(string url) => System.Console.WriteLine("open: " + url);
}

// The Unity player: one fixed step a frame, scripts reached by the names of their public methods.
public static class Player {
	public static int level;
	public static List<GameObject> scene = new List<GameObject>();
	internal static List<GameObject> doomed = new List<GameObject>();
	static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

	public static void Load(int index) {
		foreach (var g in scene) g.gone = true;
		scene.Clear();
		touching.Clear();
		level = index;
		Application.scenes(index);
	}
	public static void Add(GameObject g) {
		scene.Add(g);
		foreach (var child in g.transform.children) Add(child.gameObject);
	}
	static void Remove(GameObject g) {
		g.gone = true;
		scene.Remove(g);
		foreach (var child in g.transform.children) Remove(child.gameObject);
	}
	/// <summary>
	/// GetMethod(string) finds only public methods, while Unity also calls private message methods.
	/// </summary>
	static void Call(MonoBehaviour b, string message, params object[] args) => b.GetType().GetMethod(message)?.Invoke(b, args);
	public static void Send(GameObject g, string message, params object[] args) {
		foreach (var b in g.components.OfType<MonoBehaviour>().ToList()) Call(b, message, args);
	}

	public static void Frame() {
		Time.time += Time.deltaTime;
		var live = scene.ToArray();
		foreach (var b in live.SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(started.Add).ToList()) Call(b, "Start");
		foreach (var g in live) Send(g, "FixedUpdate");
		var was = touching;
		touching = new HashSet<(Collider2D, Collider2D)>();
		var cs = live.Select(g => g.GetComponent<Collider2D>()).Where(c => c != null).ToList();
		for (int i = 0; i < cs.Count; i++)
			for (int j = i + 1; j < cs.Count; j++) {
				Vector3 p = cs[i].transform.position, q = cs[j].transform.position;
				// Any two overlapping Collider2D boxes trigger, with no Rigidbody2D or trigger
				// flag needed, unlike Unity.
				if (System.Math.Abs(p.x - q.x) * 2 >= cs[i].size.x + cs[j].size.x || System.Math.Abs(p.y - q.y) * 2 >= cs[i].size.y + cs[j].size.y) continue;
				bool first = touching.Add((cs[i], cs[j])) && !was.Contains((cs[i], cs[j]));
				foreach (var (me, other) in new[] { (cs[i], cs[j]), (cs[j], cs[i]) }) {
					if (first) Send(me.gameObject, "OnTriggerEnter2D", other);
					Send(me.gameObject, "OnTriggerStay2D", other);
				}
			}
		foreach (var g in live) Send(g, "Update");
		foreach (var g in live) Send(g, "OnGUI");
		foreach (var g in doomed) Remove(g);
		doomed.Clear();
		if (Application.next >= 0) Load(Application.next);
		Application.next = -1;
	}
}
}
