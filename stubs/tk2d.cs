// Stand-in for 2D Toolkit (tk2d), not the plug-in itself: its text mesh holds the text it shows, and its sprite
// animator remembers the clip it was told to play. Nothing is drawn.
using UnityEngine;

public class tk2dTextMesh : MonoBehaviour {
	public string text = "";
}

public class tk2dSpriteAnimator : MonoBehaviour {
	public string clip;

	public void Play(string name) {
		clip = name;
	}
}
