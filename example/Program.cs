// The host's part: starts the game at Splash, turns typed commands into touches and keys, runs the
// frames and prints the screen as text after each command.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	public static void Main() {
		Start();
		Console.Write(Engine.ScreenText());
		string line;
		while(!Engine.quitRequested && (line = Console.ReadLine()) != null) {
			if(!Command(line))
				break;
			Console.Write(Engine.ScreenText());
		}
	}

	public static void Start() {
		Scenes.Register();
		Engine.Start();
		Engine.Frame();
	}

	// Runs one command: tap X Y, down X Y, move X Y, up, key NAME, wait S; false for quit.
	public static bool Command(string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		try {
			switch(words.Length > 0 ? words[0] : "") {
			case "tap":
				Engine.Touch(TouchPhase.Began, Point(words));
				Engine.Frame();
				Engine.Touch(TouchPhase.Ended, Point(words));
				Engine.Frame();
				break;
			case "down":
				Engine.Touch(TouchPhase.Began, Point(words));
				Engine.Frame();
				break;
			case "move":
				Engine.Touch(TouchPhase.Moved, Point(words));
				Engine.Frame();
				break;
			case "up":
				Engine.Touch(TouchPhase.Ended, Vector2.zero);
				Engine.Frame();
				break;
			case "key":
				Engine.Key((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				Engine.Frame();
				break;
			case "wait":
				for(int i = Mathf.RoundToInt(Number(words[1]) / Engine.frameTime); i > 0 && !Engine.quitRequested; i--)
					Engine.Frame();
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("Commands: tap X Y, down X Y, move X Y, up, key Escape|LeftArrow|RightArrow, wait S, quit");
				break;
			}
		}
		catch(Exception e) when(e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
			Console.WriteLine("Not understood: " + line);
		}
		return true;
	}

	static Vector2 Point(string[] words) {
		return new Vector2(Number(words[1]), Number(words[2]));
	}

	static float Number(string word) {
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
}
