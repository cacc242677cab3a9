/*
 * Plays the game through Program.Do as the command line would and checks the resulting status
 * lines, positions, bar scales and saved prefs. The constructor gives each test a fresh prefs file
 * and menu, but Time.time and other statics that Start leaves alone carry over between tests.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so that the tests run one at a time: the scripts share static fields.
public class Jobs {
	public Jobs() {
		// Deleting first means no stored best score leaks in; File.Delete does nothing when the
		// file is missing.
		File.Delete(PlayerPrefs.file = Path.Combine(Path.GetTempPath(), "racing-test-prefs.txt"));
		Program.Start();
	}

	/// <summary>
	/// Runs the commands in order and keeps only the last status line.
	/// </summary>
	static string Do(params string[] commands) => commands.Aggregate("", (_, c) => Program.Do(c));
	static GameObject Find(string name) => Player.scene.First(o => o.name == name);
	static float Scale(string name) => Find(name).transform.localScale.x;
	static string Text(string name) => Find(name).GetComponent<GUIText>().text;

	[Fact]
	public void LevelMenu() {
		PlayerPrefs.SetFloat("x", 5000);
		Assert.Contains("selector (16,20,0)", Do("click up", "click up", "click up"));
		Assert.Contains("selector (16,0,0)", Do("click down", "click down", "click down"));
		// With a best of 5000 the middle entry (y 10) leaves the menu in place and enlarges the
		// best text; with 5000.5 the same choice loads scene 2.
		Assert.StartsWith("0;", Do("click up", "click play"));
		Assert.Equal(40, Find("best").GetComponent<GUIText>().fontSize);
		PlayerPrefs.SetFloat("x", 5000.5f);
		Program.Start();
		Assert.Contains("best (0,5,0) \"best score : 5000.5\"", Do("click up"));
		Assert.StartsWith("2;", Do("click play"));
	}

	[Fact]
	public void Driving() {
		Do("click play");
		// Ten frames at speed 5 and deltaTime 0.02 move the car by 1 on each axis, from (5,-5) to
		// (6,-4).
		Assert.Contains("player (6,-4,0)", Do("key right 10", "key up 10"));
		Assert.Contains("player (5,-5,0)", Do("key left 10", "key down 10"));
		Assert.Contains("player (6,-4,0)", Do("touch right 10", "touch up 10"));
		Assert.Contains("player (5,-5,0)", Do("touch left 10", "touch down 10"));
		// 45 frames right would reach 9.5, so the car stops at xMax 9, throws sparks there and
		// loses 0.1 of the damage bar.
		var s = Do("key right 45");
		Assert.Contains("player (9,-5,0)", s);
		Assert.Contains("sparks(Clone) (9,-5,0)", s);
		Assert.Equal(2.9, Scale("damage"), 3);
		Do("key right 15");
		Assert.Equal(2.8, Scale("damage"), 3);
		Assert.InRange(Find("camera").transform.position.x, 5.5f, 8.9f);
	}

	[Fact]
	public void Traffic() {
		Do("click play");
		var gen = Find("generator").GetComponent<generator>();
		gen.frameRate2 = 0.02f;
		gen.xMin = 11;
		Do("wait 60");
		Assert.Equal(12, gen.xMax);
		var toolbox = Find("toolbox(Clone)");
		Assert.InRange(toolbox.transform.position.y, 6, 7.9f);
		Do("wait 200");
		// The implicit bool is false once the object has been destroyed.
		Assert.False(toolbox);
		Assert.True(Find("train").transform.position.x < 12);
	}

	[Fact]
	public void CollisionsAndGauges() {
		Do("click play");
		var gen = Find("generator").GetComponent<generator>();
		gen.xMin = gen.xMax = 0;
		Do("wait 100");
		Find("fuel").GetComponent<fuelGauge>().frameRate = 1000;
		// The generator drops prefab k once onto the car below it; then its pass is waited out.
		void Drop(int k, string bar, double scale) {
			gen.x = 0;
			gen.xMin = k;
			gen.xMax = k + 1;
			while (gen.x != k) Do("wait 1");
			gen.xMin = gen.xMax = 0;
			Do("wait 150");
			Assert.Equal(scale, Scale(bar), 3);
		}
		// Prefab k is names[k-1] in Build: 8 and 9 are the Kanister objects, 1 the car, 4 the
		// stone, 6 the roadworks and 10 the repair object.
		Drop(8, "fuel", 2.9);
		Drop(9, "fuel", 3);
		Drop(8, "fuel", 3);
		Drop(1, "damage", 2.9);
		Drop(4, "damage", 2.8);
		Drop(6, "damage", 2.7);
		Drop(10, "damage", 2.8);
		var s = Do("key right 450");
		Assert.Contains("explosion(Clone)", s);
		Assert.DoesNotContain("player", s);
	}

	[Fact]
	public void EndOfRun() {
		PlayerPrefs.SetFloat("x", 6000);
		Do("click up", "click play", "key right 450", "wait 100");
		Assert.Single(Player.scene, o => o.name == "explosion(Clone)");
		Assert.Single(Player.scene, o => o.name == "panel(Clone)");
		Assert.DoesNotContain(Player.scene, o => o.name == "player");
		// Retry reloads scene 2 with the car back at its start.
		Assert.StartsWith("2; left (0,0,0); right (0,0,0); up (0,0,0); down (0,0,0); player (5,-5,0)", Do("click retry", "wait 1"));
		// Exit loads scene 4, where one more frame sets the quit flag.
		Assert.StartsWith("4;", Do("key right 450", "click exit"));
		Do("wait 1");
		Assert.True(Application.quit);
	}

	[Fact]
	public void Score() {
		Do("click play", "key right 40");
		while (Text("score") != "999") Do("wait 1");
		Assert.DoesNotContain(Player.scene, o => o.name == "achievement1(Clone)");
		Assert.Contains("achievement1(Clone)", Do("wait 1"));
		Do("wait 1600");
		var points = Text("score");
		Assert.Contains("explosion(Clone)", Do("wait 50"));
		Assert.Equal(points, Text("score"));
		// The final score is saved under key "x" exactly as shown.
		Assert.Equal(points, PlayerPrefs.GetFloat("x").ToString());
		Program.Start();
		Assert.Contains("best score : " + points, Do("wait 1"));
	}

	[Fact]
	public void Ads() {
		foreach (var ad in new[] { "banner", "banner", "full-screen ad", "banner" }) {
			Program.Start();
			Assert.Contains("; " + ad + "(Clone)", Do("click play", "wait 1"));
		}
	}

	[Fact]
	public void RateUs() {
		var output = new StringWriter();
		Console.SetOut(output);
		var rate = Find("rate");
		Player.Send(rate, "OnMouseDown");
		// Mouse down alone halves red; a full click brings it back to 1.
		Assert.Equal(0.5f, rate.GetComponent<SpriteRenderer>().color.r);
		Assert.Contains("open: https://play.google.com/store/apps/details?id=com.example.racinggame", output.ToString());
		Do("click rate");
		Assert.Equal(1f, rate.GetComponent<SpriteRenderer>().color.r);
	}

	[Fact]
	public void Quit() {
		Do("click quit");
		Assert.True(Application.quit);
	}
}
