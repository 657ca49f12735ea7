using System;
using UnityEngine;
using Xunit;
using static Program;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example's scenes through the stand-in's host step, as a player would.
public static class Play {
	public static void Begin(string level) {
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Scenes.Register();
		Application.LoadLevel(level);
	}

	public static GameObject Find(string name) { return Host.Find(name); }

	public static T Script<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }

	public static string Text(string name) { return Script<TextMesh>(name).text; }

	public static string Text(string parent, string child) {
		Transform under = Find(parent).transform;
		for (int i = 0; i < under.childCount; i++) {
			if (under.GetChild(i).name == child) return under.GetChild(i).GetComponent<TextMesh>().text;
		}
		return null;
	}

	public static void Until(Func<bool> done) {
		for (int i = 0; i < 600 && !done(); i++) Host.Frame(1f / 30);
		Assert.True(done());
	}

	public static void Press(string name) { Host.Press(Find(name), 0); }

	public static void Release(string name) { Host.Release(Find(name), 0); }

	public static void Click(string name) {
		Press(name);
		Release(name);
	}

	public static GameObject Hero() { return GameObject.FindGameObjectWithTag("Checked") ?? GameObject.FindGameObjectWithTag("Game Over"); }

	public static GameObject Collector() { return GameObject.FindGameObjectWithTag("Coin"); }

	// A swipe toward +x is "left" in CharCtroler.
	public static void MoveTo(float x) {
		for (int i = 0; i < 2 && Hero().transform.position.x != x; i++) Swipe(Hero().transform.position.x < x);
		Assert.Equal(x, Hero().transform.position.x);
	}

	// The wall of the current team whose colour is (or is not) the protagonist's.
	public static Transform Wall(bool matching) {
		foreach (Transform wall in Script<ObstBorn>("Obstacle").ObstcaleOBJ) {
			if ((wall.renderer.material.color == Hero().renderer.material.color) == matching) return wall;
		}
		return null;
	}

	// Runs Ingame into a wall of another colour, up to the frame that stops the time.
	public static void Crash() {
		Wait(0.1f);
		MoveTo(Wall(false).position.x);
		Until(() => Hero().tag == "Game Over");
	}
}
