// A small working replacement for Unity's mobile Joystick asset: while the button (the finger) is held over
// the joystick's collider, position is the pointer's offset from its centre over the collider's half size.
using UnityEngine;

public class Joystick : MonoBehaviour {

	public Vector2 position {
		get {
			if (!IsFingerDown())
				return new Vector2(0, 0);
			Vector3 offset = Input.mousePosition - transform.position;
			Vector3 size = GetComponent<Collider>().size;
			return new Vector2(offset.x / (size.x / 2), offset.y / (size.y / 2));
		}
	}

	public bool IsFingerDown() {
		return Input.GetMouseButton(0) && gameObject.activeInHierarchy && GetComponent<Collider>().Contains(Input.mousePosition);
	}
}
