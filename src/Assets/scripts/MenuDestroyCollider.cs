using UnityEngine;

public class MenuDestroyCollider : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Destroys any object that enters this trigger, whatever its tag.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		Destroy(col.gameObject);
	}
}
