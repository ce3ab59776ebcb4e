/*
 * Shows an info popup with time frozen until closeInfo is called, then stores a flag so later
 * launches skip it.
 */
using UnityEngine;

public class Info : MonoBehaviour {

	private RaycastHit hit;

	public GameObject infoPopup;

	void Awake () {
		if (PlayerPrefs.GetString ("infoSeen") != "true") {
			Time.timeScale = 0;
			infoPopup.SetActive (true);
		}
	}
	
	
	void Start () {

	
	}

	void Update ()
	{

	}

	public void closeInfo ()
	{
		Time.timeScale = 1;
		infoPopup.SetActive (false);
		PlayerPrefs.SetString ("infoSeen", "true");
	}

}
