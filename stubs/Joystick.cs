// A small working replacement for Unity's mobile Joystick asset: while a finger is held over the joystick's
// collider, position is that finger's offset from its centre over the collider's half size.
using UnityEngine;

public class Joystick : MonoBehaviour {

	public Vector2 position {
		get {
			if (!IsFingerDown())
				return new Vector2(0, 0);
			Vector3 offset = Input.fingers.Find(Over) - transform.position;
			Vector3 size = GetComponent<Collider>().size;
			return new Vector2(offset.x / (size.x / 2), offset.y / (size.y / 2));
		}
	}

	public bool IsFingerDown() {
		return gameObject.activeInHierarchy && Input.fingers.Exists(Over);
	}

	bool Over(Vector3 finger) {
		return GetComponent<Collider>().Contains(finger);
	}
}
