// The Unity player's part: builds the scenes in code, as the scene files and the inspector would hold them,
// runs the frames, takes commands from standard input and prints the scene as a status line after each.
using System;
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Reads one command per line until a script quits or input ends, and answers each with the
	/// status line that Do returns.
	/// </summary>
	public static void Main() {
		Start();
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) Console.WriteLine(Do(line));
	}

	/// <summary>
	/// Restarts from the menu: clears the quit flag, installs Build as the scene builder and loads
	/// scene 0, so calling it again begins a fresh run.
	/// </summary>
	public static void Start() {
		Application.quit = false;
		Application.scenes = Build;
		// The four touch areas that Build lays out for scenes 1 to 3, each 160 wide from x 0,
		// together span exactly this width.
		Screen.width = 640;
		Player.Load(0);
	}

	// wait N | key K N | touch B N | click NAME
	public static string Do(string line) {
		var w = line.Split(' ');
		// The last word is the frame count when it parses as an integer, otherwise one frame runs:
		// "key right 10" runs 10, while "click play" and a bare "wait" run 1.
		if (!int.TryParse(w[^1], out int n)) n = 1;
		// The second word names the object; a one-word command looks up a null name.
		var g = Player.scene.FirstOrDefault(o => o.name == w.ElementAtOrDefault(1));
		// A key needs a count word too, so "key right" has two words, fails every branch and comes
		// back as "not here". A touch lands at the centre of the named GUITexture, so "touch
		// right" presses (240, 50).
		if (w[0] == "key" && w.Length > 2) Input.keys.Add(w[1]);
		else if (w[0] == "touch" && g?.GetComponent<GUITexture>() is GUITexture t)
			Input.touches.Add(new Touch { position = new Vector2(t.x + t.width / 2, t.y + t.height / 2) });
		else if (w[0] == "click" && g != null) { Player.Send(g, "OnMouseDown"); Player.Send(g, "OnMouseUp"); }
		else if (w[0] != "wait") return "not here: " + line;
		// Runs the frames, stopping early once a script quits; a click's two messages were already
		// sent before the first of them.
		for (int i = 0; i < n && !Application.quit; i++) Player.Frame();
		// Input is cleared only after all n frames, so a key or touch counts as held in each of
		// them and released before the next command.
		Input.keys.Clear();
		Input.touches.Clear();
		return Status();
	}

	/// <summary>
	/// Level number, then "; name (x,y,z)" per object in scene order, with " xS" when the x scale
	/// differs from 1 and any GUIText in quotes. Invariant culture with 0.## gives "x2.9" and
	/// "selector (16,0,0)", dropping trailing zeros.
	/// </summary>
	static string Status() => Player.level + string.Concat(Player.scene.Select(o => {
		Vector3 p = o.transform.position;
		float x = o.transform.localScale.x;
		var text = o.GetComponent<GUIText>();
		return FormattableString.Invariant($"; {o.name} ({p.x:0.##},{p.y:0.##},{p.z:0.##})") + (x != 1 ? FormattableString.Invariant($" x{x:0.##}") : "") + (text != null ? " \"" + text.text + "\"" : "");
	}));

	static GameObject Go(string name, float x, float y, params Component[] with) {
		var g = new GameObject(name, with);
		g.transform.position = new Vector3(x, y, 0);
		Player.Add(g);
		return g;
	}

	/// <summary>
	/// Bars sit at x -3 with an x scale of 3, so the status always shows their current length,
	/// starting at " x3".
	/// </summary>
	static void Bar(string name, float y, MonoBehaviour bar) => Go(name, -3, y, new AudioSource(), bar).transform.localScale = new Vector3(3, 1, 1);

	/// <summary>
	/// Scene 0 is the menu, 1 to 3 share one race layout, and any other index builds only the
	/// closing object.
	/// </summary>
	static void Build(int level) {
		if (level == 0) {
			var selector = Go("selector", 16, 0).transform;
			Go("up", 20, 10, new changeAutto { target = selector, skok = 10, yMin = 0, yMax = 20 });
			Go("down", 20, -10, new changeAutto { target = selector, skok = -10, yMin = 0, yMax = 20 });
			Go("play", 0, 0, new choosePlay { target = selector });
			Go("best", 0, 5, new GUIText { fontSize = 20 }, new bestScore());
			Go("rate", -10, -5, new SpriteRenderer(), new ratuUs());
			Go("quit", 10, -5, new quitKey());
		} else if (level < 4) {
			// Left, right, up and down areas start at x 0, 160, 320 and 480; the array order is
			// how they reach the four texture fields of control below.
			var touch = new[] { "left", "right", "up", "down" }.Select((name, i) => Go(name, 0, 0, new GUITexture { x = i * 160, width = 160, height = 100 }).GetComponent<GUITexture>()).ToArray();
			var player = Go("player", 5, -5, new Collider2D { size = new Vector2(0.5f, 0.5f) }, new control {
				xMin = 1, xMax = 9, yMin = -6, yMax = 2, speed = 5, prefab = new GameObject("sparks"), prefab1 = new GameObject("explosion"),
				leftTexture = touch[0], rightTexture = touch[1], upTexture = touch[2], downTexture = touch[3] });
			Bar("fuel", 4, new fuelGauge { frameRate = 1.2f, frameRate2 = 5, otherClip = new AudioClip { name = "fuel" } });
			Bar("damage", 3, new damageBar { otherClip = new AudioClip { name = "repair" } });
			// The panel and its two buttons are not added to the scene; the panel only goes to
			// cameraFollow as its prefab.
			var panel = new GameObject("panel");
			var exit = new GameObject("exit", new SpriteRenderer(), new switchKeys2());
			new GameObject("retry", new SpriteRenderer(), new switchKeys()).transform.parent = exit.transform.parent = panel.transform;
			// Set after parenting, so the offset from the panel is (2,0,0), since the parent
			// setter keeps the local offset rather than the world position.
			exit.transform.position = new Vector3(2, 0, 0);
			// Go places the camera at z 0, so it is moved to z -10 afterwards.
			Go("camera", 5, 0, new cameraFollow { target = player.transform, prefab = panel }).transform.position = new Vector3(5, 0, -10);
			var gen = new generator { xMin = 1, xMax = 20 };
			var names = "car truck bus stone rock roadworks barrier can jerrycan repair toolbox".Split(' ');
			var tags = "Enemy Enemy Enemy Kamienie Kamienie Roboty Roboty Kanister Kanister Repair Repair".Split(' ');
			// Fills prefab1 to prefab11 by reflection, pairing names and tags by index: prefab1 is
			// "car" tagged Enemy, prefab11 "toolbox" tagged Repair. A missing field makes GetField
			// return null and SetValue throw. These templates stay out of the scene.
			for (int i = 0; i < 11; i++)
				typeof(generator).GetField("prefab" + (i + 1)).SetValue(gen, new GameObject(names[i], new Collider2D { size = new Vector2(0.5f, 0.5f) }, new objMove { speed = 5 }) { tag = tags[i] });
			Go("generator", 5, 8, gen);
			Go("bottom", 5, -9, new Collider2D { size = new Vector2(12, 1) }, new objDestr());
			var points = new score { frameRate = 0.01f };
			// Likewise fills prefabAchie1 to prefabAchie5 with templates kept out of the scene.
			for (int i = 1; i <= 5; i++) typeof(score).GetField("prefabAchie" + i).SetValue(points, new GameObject("achievement" + i));
			Go("score", 0, 6, new GUIText { fontSize = 20 }, points);
			Go("ads", 0, 0, new count { prefabFull = new GameObject("full-screen ad"), prefabBanner = new GameObject("banner") });
			Go("train", 12, 1, new ciuchcia { speed = 2 });
		} else Go("closer", 0, 0, new quit2());
	}
}
