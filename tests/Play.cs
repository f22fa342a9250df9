using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game through the example's own start and commands, as a player types them.
static class Play {
	static StringWriter console = new StringWriter();

	// A new run at Splash with fresh PlayerPrefs, after the prefs given as key, value pairs; returns
	// what the console showed.
	public static string Start(params object[] prefs) {
		PlayerPrefs.DeleteAll();
		for(int i = 0; i < prefs.Length; i += 2)
			PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
		console.GetStringBuilder().Clear();
		Console.SetOut(console);
		Program.Start();
		return console.ToString();
	}

	// Runs the commands; returns what the console showed meanwhile, then the screen.
	public static string Type(params string[] commands) {
		console.GetStringBuilder().Clear();
		foreach(string command in commands)
			Program.Command(command);
		string shown = console.ToString() + Engine.ScreenText();
		Assert.DoesNotContain("Exception", shown);
		return shown;
	}

	// A tap on the active object of that name, where the screen shows it.
	public static string Tap(string name) {
		GameObject go = GameObject.Find(name);
		Assert.True(go != null, name + " is not on the screen");
		Vector3 p = Camera.main.WorldToScreenPoint((Vector2)go.transform.position + go.GetComponent<BoxCollider2D>().offset);
		return Type("tap " + Mathf.RoundToInt(p.x) + " " + Mathf.RoundToInt(p.y));
	}

	public static T Get<T>(string name) where T : class {
		return GameObject.Find(name).GetComponent<T>();
	}
}
