using UnityEngine;

/// <summary>
/// Plays the power-up animation once when the object starts.
/// </summary>
public class Animations : MonoBehaviour {
	
	public	tk2dSpriteAnimator _bulletAnim;
	
	
	// Use this for initialization
	void Start () 
	{
		// The clip name must match a clip in the animator's library.
		_bulletAnim.Play("bulletPowerUp");
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
