/*
 * Builds a share message about the game, the score stored under CurrentScore (0 when unset), or
 * completion, and opens it through Application.OpenURL as a prefilled tweet, with the message
 * escaped for the query string.
 */
using UnityEngine;

public class Share : MonoBehaviour {

	string storeLink = "https://play.google.com/store/apps/details?id=com.example.arcadeshooter";

	public void shareGame ()
	{
		shareText ("Play Arcade Shooter with me! " + storeLink);
	}

	public void shareScore ()
	{
		shareText ("I scored " + PlayerPrefs.GetInt ("CurrentScore") + " in Arcade Shooter! " + storeLink);
	}

	public void shareGameCompleted ()
	{
		shareText ("I completed Arcade Shooter! " + storeLink);
	}

	void shareText (string message)
	{
		Application.OpenURL ("https://twitter.com/intent/tweet?text=" + System.Uri.EscapeDataString (message));
	}
}
