using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the example host with typed commands, as a player would, and reads what it prints.
class Play {
	readonly StringWriter output = new StringWriter();

	public Play(bool android = false, int seed = 1) {
		// Console output is shared by the whole process, so each new Play takes it over, and tests
		// must not run in parallel.
		Console.SetOut(output);
		Host.Start(android, seed);
	}

	// A game past its info popup, once the bullet that the closing click fired has left.
	public static Play Game(bool android = false, int seed = 1) {
		Play play = new Play(android, seed);
		play.Do("click 0 2", "click 0 -3", "wait 1.2");
		return play;
	}

	public string Printed { get { return output.ToString(); } }

	public string Do(params string[] commands) {
		// Marks where this call's output starts, so Do returns only what its own commands printed.
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Host.Command(command);
		return output.ToString().Substring(start);
	}

	// The text that `show` prints for the object, "" for one without text, null when it is not shown.
	public string Shown(string name) {
		foreach (string line in Do("show").Split('\n').Select(line => line.TrimEnd()))
			if (line.StartsWith("  " + name + " "))
				return line.EndsWith("\"") ? line.Substring(line.IndexOf('"') + 1).TrimEnd('"') : "";
		return null;
	}

	public static T Camera<T>() where T : class {
		return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<T>();
	}

	public static GameObject Place(GameObject prefab, float x, float y) {
		return (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, 0), Quaternion.identity);
	}

	// Places the scene's prefab and, on it, the player's bullet.
	public static GameObject Shoot(GameObject prefab, float x, float y) {
		GameObject target = Place(prefab, x, y);
		Place(Camera<AI>()._player.fireBall, x, y);
		return target;
	}

	public static GameObject[] Tagged(params string[] tags) {
		// Objects come grouped by tag, in the order the tags are given.
		return tags.SelectMany(GameObject.FindGameObjectsWithTag).ToArray();
	}
}
