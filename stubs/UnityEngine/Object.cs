// Stand-in for the Unity engine (UnityEngine), not Unity itself: the objects and components that the game's
// scripts call, with only the members they use. Engine.cs runs the frame loop for the host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

public class Object {
	string objectName;
	public virtual string name { get { return objectName; } set { objectName = value; } }

	// Copies the whole hierarchy; references into it point at the copies, as in Unity.
	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
		// Anything other than a GameObject throws here, unlike Unity, which also clones a
		// component together with its object.
		GameObject copy = ((GameObject)original).Copy(copies, null);
		foreach (Component made in copies.Values.OfType<Component>()) {
			for (Type type = made.GetType(); type != typeof(Object); type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					Object target = field.GetValue(made) as Object;
					if (target != null && copies.ContainsKey(target))
						field.SetValue(made, copies[target]);
				}
			}
		}
		copy.name = original.name + "(Clone)";
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		Engine.Add(copy);
		return copy;
	}

	// The object goes at the end of the frame.
	public static void Destroy(Object obj) {
		((GameObject)obj).destroyed = true;
	}
}

public class GameObject : Object {
	public string tag = "Untagged";
	public readonly Transform transform = new Transform();
	internal readonly List<Component> components = new List<Component>();
	internal bool destroyed;
	bool active = true;

	public GameObject(string name) {
		this.name = name;
		transform.gameObject = this;
		components.Add(transform);
	}

	public GameObject gameObject { get { return this; } }
	public bool activeSelf { get { return active; } }
	public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
	internal bool gone { get { return destroyed || (transform.parent != null && transform.parent.gameObject.gone); } }

	/// <summary>
	/// Only the flag changes in this stub; Unity also sends OnEnable or OnDisable.
	/// </summary>
	public void SetActive(bool value) {
		active = value;
	}

	public T GetComponent<T>() where T : class {
		foreach (Component component in components)
			if (component is T)
				return component as T;
		return null;
	}

	public T AddComponent<T>() where T : Component, new() {
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		// Awake and OnEnable run here even on an inactive object, unlike Unity, which waits until
		// the object is activated.
		if (Engine.scene.Contains(this))
			Engine.Awaken(component);
		return component;
	}

	public static GameObject FindGameObjectWithTag(string tag) {
		GameObject[] found = FindGameObjectsWithTag(tag);
		return found.Length > 0 ? found[0] : null;
	}

	/// <summary>
	/// An undefined tag gives an empty array in this stub, unlike Unity, which throws.
	/// </summary>
	public static GameObject[] FindGameObjectsWithTag(string tag) {
		return Engine.scene.FindAll(obj => obj.tag == tag && obj.activeInHierarchy).ToArray();
	}

	internal GameObject Copy(Dictionary<Object, Object> copies, Transform parent) {
		GameObject copy = new GameObject(name);
		copy.tag = tag;
		copy.active = active;
		copy.transform.parent = parent;
		copy.transform.local = transform.local;
		copy.transform.angle = transform.angle;
		copy.transform.localScale = transform.localScale;
		copies[this] = copy;
		copies[transform] = copy.transform;
		foreach (Component component in components) {
			if (component == transform)
				continue;
			Component made = component.Clone();
			made.gameObject = copy;
			copy.components.Add(made);
			copies[component] = made;
		}
		foreach (Transform child in transform.children)
			child.gameObject.Copy(copies, copy.transform);
		return copy;
	}
}

public class Component : Object {
	public GameObject gameObject;

	public Transform transform { get { return gameObject.transform; } }
	public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

	public T GetComponent<T>() where T : class {
		return gameObject.GetComponent<T>();
	}

	internal Component Clone() {
		return (Component)MemberwiseClone();
	}
}

public class Behaviour : Component {
	public bool enabled = true;
	internal bool started;
}

public class MonoBehaviour : Behaviour {
	public void StartCoroutine(IEnumerator routine) {
		Engine.StartCoroutine(this, routine);
	}
}

public class WaitForSeconds {
	internal float seconds;

	public WaitForSeconds(float seconds) {
		this.seconds = seconds;
	}
}

// Positions are kept relative to the parent, so a child follows its parent's moves and turns.
public class Transform : Component {
	internal Vector3 local;
	internal float angle;
	public Vector3 localScale = new Vector3(1, 1, 1);
	Transform parentTransform;
	internal readonly List<Transform> children = new List<Transform>();

	public Transform parent {
		get { return parentTransform; }
		set {
			Vector3 keptPosition = position;
			Quaternion keptRotation = rotation;
			if (parentTransform != null)
				parentTransform.children.Remove(this);
			parentTransform = value;
			if (value != null)
				value.children.Add(this);
			position = keptPosition;
			rotation = keptRotation;
		}
	}

	public Vector3 position {
		get { return parentTransform == null ? local : parentTransform.position + parentTransform.rotation * local; }
		set { local = parentTransform == null ? value : new Quaternion(-parentTransform.rotation.angle) * (value - parentTransform.position); }
	}

	public Quaternion rotation {
		get { return new Quaternion(parentTransform == null ? angle : angle + parentTransform.rotation.angle); }
		set { angle = parentTransform == null ? value.angle : value.angle - parentTransform.rotation.angle; }
	}

	public Vector3 eulerAngles {
		get { return new Vector3(0, 0, rotation.angle); }
		set { rotation = new Quaternion(value.z); }
	}

	public Transform GetChild(int index) {
		return children[index];
	}

	public void Translate(Vector3 translation) {
		position = position + rotation * translation;
	}

	public void Translate(float x, float y, float z) {
		Translate(new Vector3(x, y, z));
	}

	public void Translate(Vector3 translation, Space relativeTo) {
		position = position + (relativeTo == Space.World ? translation : rotation * translation);
	}
}

// A screen point maps to the same world x and y.
public class Camera : Behaviour {
	/// <summary>
	/// With no active MainCamera this throws a NullReferenceException, unlike Unity, which returns
	/// null.
	/// </summary>
	public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>(); } }

	public Ray ScreenPointToRay(Vector3 position) {
		return new Ray(new Vector3(position.x, position.y, transform.position.z));
	}

	public Vector3 ScreenToWorldPoint(Vector3 position) {
		return new Vector3(position.x, position.y, transform.position.z + position.z);
	}
}

// A box of the size the host sets, centred on the object, in x and y.
public class Collider : Component {
	public Vector3 size = new Vector3(1, 1, 1);

	internal bool Contains(Vector3 point) {
		Vector3 centre = transform.position;
		return Math.Abs(point.x - centre.x) < size.x / 2 && Math.Abs(point.y - centre.y) < size.y / 2;
	}

	internal bool Overlaps(Collider other) {
		Vector3 distance = other.transform.position - transform.position;
		return Math.Abs(distance.x) < (size.x + other.size.x) / 2 && Math.Abs(distance.y) < (size.y + other.size.y) / 2;
	}
}

public class Rigidbody : Component {
	public Vector3 velocity;
	public bool useGravity;
	public float mass = 1;

	// A force pushes for one fixed step of 0.02 s, as Unity's default ForceMode.Force does.
	public void AddForce(float x, float y, float z) {
		velocity = velocity + new Vector3(x, y, z) * (0.02f / mass);
	}
}

public class Renderer : Component {
	public Material material = new Material();
}

public class Material {
	public Vector2 mainTextureOffset;
}

public class AudioSource : Behaviour {
	public float volume = 1;
}

}
