// Stand-in for the Unity engine's player loop: the scenes that the host registers by name, and one frame at a time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public static class Engine {
	class Routine {
		public MonoBehaviour owner;
		public IEnumerator body;
		public float wake;
	}

	public static readonly List<GameObject> scene = new List<GameObject>();
	public static string sceneName;
	internal static string requested;
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
	static readonly List<Routine> routines = new List<Routine>();
	static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
	static bool loading;
	// Set by Application.Quit: the host ends after this frame.
	public static bool quit;

	// A new start of the program: no scenes, settings, time or input yet.
	public static void Reset(int seed) {
		scenes.Clear();
		PlayerPrefs.values.Clear();
		Random.generator = new System.Random(seed);
		Time.time = Time.deltaTime = 0;
		Time.timeScale = 1;
		quit = false;
		Input.mousePosition = new Vector3(0, 0, 0);
		Input.buttonDown = Input.buttonUp = false;
		Input.fingers.Clear();
		Input.horizontal = 0;
		Input.keyDown = KeyCode.None;
	}

	public static void Register(string name, Action build) {
		scenes[name] = build;
	}

	public static void Load(string name) {
		scene.Clear();
		routines.Clear();
		touching.Clear();
		requested = null;
		sceneName = name;
		loading = true;
		scenes[name]();
		loading = false;
		foreach (GameObject obj in scene.ToArray())
			foreach (Component component in obj.components.ToArray())
				Awaken(component);
	}

	// Puts the object and its children in the scene; outside a load their behaviours wake at once.
	public static void Add(GameObject obj) {
		scene.Add(obj);
		foreach (Component component in obj.components.ToArray())
			Awaken(component);
		foreach (Transform child in obj.transform.children)
			Add(child.gameObject);
	}

	internal static void Awaken(Component component) {
		if (loading)
			return;
		Send(component, "Awake");
		Send(component, "OnEnable");
	}

	internal static void StartCoroutine(MonoBehaviour owner, IEnumerator body) {
		Routine routine = new Routine { owner = owner, body = body };
		routines.Add(routine);
		Step(routine);
	}

	internal static List<Collider> Colliders() {
		return scene.Where(obj => obj.activeInHierarchy).Select(obj => obj.GetComponent<Collider>()).Where(collider => collider != null).ToList();
	}

	public static void Frame(float step) {
		Time.deltaTime = step * Time.timeScale;
		Time.time += Time.deltaTime;

		List<Behaviour> running = Begin();
		foreach (Behaviour behaviour in running)
			Send(behaviour, "Update");

		foreach (Routine routine in routines.ToArray())
			if (Time.time >= routine.wake && !routine.owner.gameObject.gone)
				Step(routine);
		// Behaviours made during the frame start before it ends, so before any trigger reaches them.
		Begin();

		foreach (GameObject obj in scene.Where(obj => obj.activeInHierarchy)) {
			Rigidbody body = obj.GetComponent<Rigidbody>();
			if (body == null)
				continue;
			if (body.useGravity)
				body.velocity.y -= 9.81f * Time.deltaTime;
			obj.transform.position = obj.transform.position + body.velocity * Time.deltaTime;
		}

		List<Collider> colliders = Colliders();
		HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
		for (int i = 0; i < colliders.Count; i++) {
			for (int j = i + 1; j < colliders.Count; j++) {
				Collider a = colliders[i], b = colliders[j];
				if (!a.Overlaps(b) || (a.GetComponent<Rigidbody>() == null && b.GetComponent<Rigidbody>() == null))
					continue;
				now.Add((a, b));
				if (touching.Contains((a, b)) || a.gameObject.gone || b.gameObject.gone)
					continue;
				foreach (Component component in a.gameObject.components.ToArray())
					Send(component, "OnTriggerEnter", b);
				foreach (Component component in b.gameObject.components.ToArray())
					Send(component, "OnTriggerEnter", a);
			}
		}
		touching = now;

		scene.RemoveAll(obj => obj.gone);
		routines.RemoveAll(routine => routine.owner.gameObject.gone);
		Input.buttonDown = Input.buttonUp = false;
		Input.keyDown = KeyCode.None;
		if (requested != null)
			Load(requested);
	}

	// Starts the enabled behaviours of active objects that have not started, and returns them all.
	static List<Behaviour> Begin() {
		List<Behaviour> running = scene.Where(obj => obj.activeInHierarchy).SelectMany(obj => obj.components.OfType<Behaviour>()).Where(behaviour => behaviour.enabled).ToList();
		foreach (Behaviour behaviour in running)
			if (!behaviour.started) {
				behaviour.started = true;
				Send(behaviour, "Start");
			}
		return running;
	}

	// Runs a coroutine to its next yield; WaitForSeconds counts scaled time.
	static void Step(Routine routine) {
		if (!routine.body.MoveNext())
			routines.Remove(routine);
		else
			routine.wake = Time.time + (routine.body.Current is WaitForSeconds wait ? wait.seconds : 0);
	}

	// Unity's messages are found by name, private or not.
	static void Send(Component target, string message, params object[] args) {
		if (!(target is MonoBehaviour))
			return;
		MethodInfo method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null)
			method.Invoke(target, args);
	}
}

}
