// The host's part, which Unity plays in the real game: registers the Menu and Game scenes, loads the menu,
// then runs the frame loop from commands typed on standard input and prints the screen on `show`.
using System;
using System.Globalization;
using UnityEngine;

public static class Host {
	const float Step = 1f / 60;

	static void Main(string[] args) {
		Start(Array.IndexOf(args, "--android") >= 0, Environment.TickCount);
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit")
			Command(line);
	}

	public static void Start(bool android, int seed) {
		Engine.Reset(seed);
		Application.platform = android ? RuntimePlatform.Android : RuntimePlatform.WindowsPlayer;
		Engine.Register("Menu", Scenes.Menu);
		Engine.Register("Game", Scenes.Game);
		Engine.Load("Menu");
	}

	// Each input holds for one frame; `wait` runs frames of 1/60 s.
	public static void Command(string line) {
		string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (word.Length == 0 ? "" : word[0]) {
		case "mouse":
			Input.mousePosition = new Vector3(Number(word[1]), Number(word[2]), 0);
			Engine.Frame(Step);
			break;
		case "down":
			Input.fingers.Add(Input.mousePosition);
			Input.buttonDown = true;
			Engine.Frame(Step);
			break;
		case "up":
			Input.fingers.Remove(Input.mousePosition);
			Input.buttonUp = true;
			Engine.Frame(Step);
			break;
		case "click":
			Command("mouse " + word[1] + " " + word[2]);
			Command("down");
			Command("up");
			break;
		case "key":
			Input.horizontal = word[1] == "left" ? -1 : word[1] == "right" ? 1 : 0;
			break;
		case "escape":
			Input.keyDown = KeyCode.Escape;
			Engine.Frame(Step);
			break;
		case "wait":
			for (int frames = (int)Math.Round(Number(word[1]) / Step); frames > 0; frames--)
				Engine.Frame(Step);
			break;
		case "show":
			Show();
			break;
		default:
			Console.WriteLine("commands: mouse X Y, down, up, click X Y, key left|right|none, escape, wait S, show, quit");
			break;
		}
	}

	static float Number(string text) {
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	// The scene, the time scale, and each active object that has a collider or a text.
	static void Show() {
		Console.WriteLine("scene " + Engine.sceneName + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		foreach (GameObject obj in Engine.scene) {
			tk2dTextMesh text = obj.GetComponent<tk2dTextMesh>();
			if (!obj.activeInHierarchy || (text == null && obj.GetComponent<Collider>() == null))
				continue;
			Vector3 position = obj.transform.position;
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0} [{1}] ({2:0.0}, {3:0.0}){4}",
				obj.name, obj.tag, position.x, position.y, text == null ? "" : " \"" + text.text + "\""));
		}
	}
}
