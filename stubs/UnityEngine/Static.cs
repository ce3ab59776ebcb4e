// Stand-in for the Unity engine (UnityEngine): time, input, physics queries, settings and the application,
// as far as the game's scripts use them. The host sets the input; lines go to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine {

public static class Time {
	public static float deltaTime, time, timeScale = 1;

	public static float smoothDeltaTime { get { return deltaTime; } }
}

public static class Input {
	// Set by the host: the pointer, the left button (its press and release last one frame), the fingers
	// on the screen, the horizontal axis and the key pressed this frame.
	public static Vector3 mousePosition;
	public static readonly List<Vector3> fingers = new List<Vector3>();
	public static bool buttonDown, buttonUp;
	public static float horizontal;
	public static KeyCode keyDown;

	public static bool GetMouseButtonDown(int button) { return buttonDown; }
	public static bool GetMouseButtonUp(int button) { return buttonUp; }
	public static float GetAxis(string axisName) { return horizontal; }
	public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
}

public static class Physics {
	// The nearest active collider under the point.
	public static bool Raycast(Ray ray, out RaycastHit hitInfo) {
		hitInfo = new RaycastHit();
		foreach (Collider collider in Engine.Colliders())
			if (collider.Contains(ray.origin) && (hitInfo.transform == null || collider.transform.position.z < hitInfo.transform.position.z))
				hitInfo.transform = collider.transform;
		return hitInfo.transform != null;
	}
}

// Kept for the life of the process.
public static class PlayerPrefs {
	internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

	public static string GetString(string key) { return values.GetValueOrDefault(key) as string ?? ""; }
	public static int GetInt(string key) { return values.GetValueOrDefault(key) as int? ?? 0; }
	public static void SetString(string key, string value) { values[key] = value; }
	public static void SetInt(string key, int value) { values[key] = value; }
}

public static class Application {
	public static RuntimePlatform platform;

	public static void LoadLevel(string name) { Engine.requested = name; }
	public static void OpenURL(string url) { Console.WriteLine("open: " + url); }
	public static void Quit() { Console.WriteLine("quit"); Engine.quit = true; }
}

public static class Handheld {
	public static void Vibrate() { Console.WriteLine("vibrate"); }
}

public static class Debug {
	public static void Log(object message) { Console.WriteLine("log: " + message); }
}

}
