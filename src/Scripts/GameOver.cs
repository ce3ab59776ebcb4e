/*
 * Handles the pause buttons, restart, the end-of-round popups and best-score saving. Each frame
 * Update casts a ray from the pointer. Pressing the pause or play button shrinks it, and releasing
 * it restores the size and toggles pause, while pressing reloadGame restarts the scene. Game calls
 * GameOverr when the last life is lost.
 */
using UnityEngine;

public class GameOver : MonoBehaviour
{

	private RaycastHit hit;
	
	public Score _score;
	public GameObject joystickParent;
	public GameObject GameOverPopUp;
    public GameObject gameCompletedPopup;
	public GameObject pauseGameObject;
	public GameObject Play_pauseGameObject;
	
	public AdMobUIManager _adMob;

	
	public int currentScore;
	public int bestScore;
	public tk2dTextMesh bestScoreText;

	// Use this for initialization
	void Start ()
	{
        gameCompletedPopup.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Physics.Raycast (ray, out hit)) {
			// A press on reloadGame restarts at once, while the pause buttons only shrink on press
			// and act on release.
			if (Input.GetMouseButtonDown(0)){
				if (hit.transform.name == "reloadGame") {
					restartGame ();
				}
				if (hit.transform.name == "pause") {
					pauseGameObject.transform.localScale = new Vector3(.95f,.95f,1f);
				}
				if (hit.transform.name == "Play_pause") {
					Play_pauseGameObject.transform.localScale = new Vector3(.95f,.95f,1f);
				}
			}
			if (Input.GetMouseButtonUp (0)) {
				if (hit.transform.name == "pause") {
					pauseGameObject.transform.localScale = new Vector3(1f,1f,1f);
					pause ();
				}
				if (hit.transform.name == "Play_pause") {
					Play_pauseGameObject.transform.localScale = new Vector3(1f,1f,1f);
					pause ();
				}
			}
		}
	} 


	public void pause ()
	{
		Debug.Log ("sdsd");
		// Any time scale other than exactly 1 counts as paused and resumes to 1.
		if (Time.timeScale == 1)
		{
			pauseGameObject.SetActive(false);
			Play_pauseGameObject.SetActive(true);
			Time.timeScale = 0;
		}
		else
		{
			pauseGameObject.SetActive(true);
			Play_pauseGameObject.SetActive(false);
			Time.timeScale = 1;
		}
	}

	public void GameOverr ()
	{
		Time.timeScale = 1;
		GameOverPopUp.SetActive(true);
		joystickParent.SetActive (false);

		// Ads show unless the removeAds preference is the string true; Random.Range(0,3) gives 0,
		// 1 or 2, so a new ad is requested on about one game over in three.
		if(PlayerPrefs.GetString("removeAds") != "true")
		{
			_adMob.ShowFullScreenAd();
			
			int randnum = Random.Range(0,3);
			if (randnum == 1)
			{
				_adMob.requestFullScreenAds ();
			}
		}
		
		
		// The score is read back from the on-screen text through int.Parse, so that text must hold
		// a plain integer.
		PlayerPrefs.SetInt ("CurrentScore", int.Parse(_score.ScoreText.text));
		currentScore = PlayerPrefs.GetInt ("CurrentScore");
		
		bestScore = PlayerPrefs.GetInt ("BestScore");
		// A tie writes the same value back, so BestScore changes only when the current score is
		// higher.
		if (currentScore > bestScore) {
			PlayerPrefs.SetInt ("BestScore", currentScore);
			bestScore = PlayerPrefs.GetInt ("BestScore");
		} else if (currentScore == bestScore) {
			PlayerPrefs.SetInt ("BestScore", currentScore);
			bestScore = PlayerPrefs.GetInt ("BestScore");
		}
		
		bestScoreText.text = bestScore.ToString ();
	}

    public void GameCompleted()
    {
        // Unlike GameOverr, this leaves the game frozen.
        Time.timeScale = 0;
        gameCompletedPopup.SetActive(true);
        joystickParent.SetActive(false);
    }

	
	public void restartGame ()
	{
		Time.timeScale = 1;
		GameOverPopUp.SetActive(false);
		joystickParent.SetActive(true);
		_score.ResetScore ();
		// Reloads the scene named Game, which rebuilds that scene's objects.
		Application.LoadLevel ("Game");

	}
}
