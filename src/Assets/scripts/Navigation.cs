/*
 * Handles the menu and in-game buttons by raycasting from the mouse through the main camera each
 * frame and matching the name of the object hit. A press over a button shrinks it to 0.95 scale,
 * and a release over the same-named object restores scale 1 and runs its action, so an action
 * needs both the down and the up frame over that object. The Escape key shows the exit popup,
 * whose backToMenu and exitGame objects act on press.
 */
using UnityEngine;



public class Navigation : MonoBehaviour
{
	RaycastHit hit;
	
	
	public GameObject playButton;
	public GameObject shareButton;
	public GameObject rateButton;
	public GameObject soundButton;
	public GameObject noAdsButtons;
	
	
	
	public GameObject homeButtonGame;
	public GameObject reloadButtonGame;
	public GameObject shareButtonGame;
	public GameObject gameCompletedShareButton;
	
	public GameObject exitGamePopup;
	
	public Share _share; 
	public GameOver _gameOver;
	
	public Info _info;
	
	// Use this for initialization
	void Start ()
	{
		
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Escape only opens the popup; closing it needs a press on backToMenu.
		if (Input.GetKeyDown(KeyCode.Escape))
			exitGamePopup.SetActive(true);
		Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Only objects with a 3D collider can be hit, so each button needs one.
		if (Physics.Raycast(mouseRay, out hit)) {
						
						
						if (Input.GetMouseButtonDown(0)) {
								if (hit.transform.name == "play") {
										playButton.transform.localScale = new Vector3 (0.95f, 0.95f, 1f);
								}
				
								if (hit.transform.name == "share") {
										shareButton.transform.localScale = new Vector3 (0.95f, 0.95f, 1f);
								}
								if(hit.transform.name == "backToMenu"){
						 			
									exitGamePopup.SetActive(false);

								}
								
								if(hit.transform.name == "exitGame"){
						 			
									Application.Quit();
									
								}
				
								if (hit.transform.name == "rateUs") {
			
					 				rateButton.transform.localScale = new Vector3 (0.95f, 0.95f, 1f);			
			
								}

								if(hit.transform.name == "soundOn") {
				
										soundButton.transform.localScale = new Vector3(0.95f, 0.95f, 1f);

								}
								
								if(hit.transform.name == "reloadGame") {
				
										reloadButtonGame.transform.localScale = new Vector3(0.95f, 0.95f, 1f);

								}
								
								if(hit.transform.name == "share_gm") {
				
										shareButtonGame.transform.localScale = new Vector3(0.95f, 0.95f, 1f);

								}
								
								if(hit.transform.name == "share_gameCompleted") {

										gameCompletedShareButton.transform.localScale = new Vector3(0.95f, 0.95f, 1f);

								}
								
								if(hit.transform.name == "home") {
				
										homeButtonGame.transform.localScale = new Vector3(0.95f, 0.95f, 1f);

								}
								
							// The info object closes its panel on press rather than on release.
							if(hit.transform.name == "info") {
				
									_info.closeInfo();

								}
					}
			

						// Release checks use the object under the pointer at release time; the
						// info, backToMenu and exitGame objects have no release action.
						if (Input.GetMouseButtonUp(0)) {
								if (hit.transform.name == "play") {
					
					
										playButton.transform.localScale = new Vector3 (1f, 1f, 1f);
				 
										onPlayButtonClick ();
								}
				
								if (hit.transform.name == "share") {
				
										shareButton.transform.localScale = new Vector3 (1f, 1f, 1f);
										OnShareMenuButtonClick();
								}
				
								if (hit.transform.name == "rateUs") {
				
					 				rateButton.transform.localScale = new Vector3 (1f, 1f, 1f);
				
					 				onRateUsButtonClick();
								}
				
								if(hit.transform.name == "soundOn") {
					
										soundButton.transform.localScale = new Vector3(1f, 1f, 1f);
										
										OnSoundButtonClick();
								}
								
								
								
								if(hit.transform.name == "reloadGame") {
				
										reloadButtonGame.transform.localScale = new Vector3(1f, 1f, 1f);
	 									onReloadButtonClick();

								}
								
								if(hit.transform.name == "share_gm") {
				
										shareButtonGame.transform.localScale = new Vector3(1f, 1f, 1f);

										onShareScoreButtonClick();
								}
								
								if(hit.transform.name == "share_gameCompleted") {
				
										gameCompletedShareButton.transform.localScale = new Vector3(1f, 1f, 1f);

										OnShareGameCompletedButtonClick();
								}
								
								if(hit.transform.name == "home") {
				
										homeButtonGame.transform.localScale = new Vector3(1f, 1f, 1f);

										onHomeButtonClick();
								}
						}
				}
	}
	
	/// <summary>
	/// Loads the scene by its name, so a scene called Game must be in the build settings.
	/// </summary>
	void onPlayButtonClick()
	{
		Application.LoadLevel("Game");
	}
	
	/// <summary>
	/// Child 0 of the sound button is treated as the off overlay: its state is flipped and the
	/// saved sound preference follows the new state, so an inactive overlay becomes active and
	/// stores off, and an active one becomes inactive and stores on.
	/// </summary>
	void OnSoundButtonClick()
	{
		GameObject soundOff = soundButton.transform.GetChild(0).gameObject;
		
		if(!soundOff.activeSelf){
			soundOff.SetActive(true);
		}else {
			soundOff.SetActive(false);
		}
		
		if(soundOff.activeSelf){
			PlayerPrefs.SetString("sound", "off");
		}else{
			PlayerPrefs.SetString("sound", "on");
		}
	}
	
	void OnShareMenuButtonClick()
	{
		_share.shareGame();
	}
	
	void onRateUsButtonClick()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.arcadeshooter");
	}
	
	void onNoAdsButtonClick()
	{
		
	}
	
	void onHomeButtonClick()
	{
		Application.LoadLevel("Menu");
	}
	
	/// <summary>
	/// Reload and the share buttons hand off to the GameOver and Share components assigned in the
	/// Inspector.
	/// </summary>
	void onReloadButtonClick()
	{
		_gameOver.restartGame();
	}
	
	void onShareScoreButtonClick()
	{
		_share.shareScore();
	}
	
	void OnShareGameCompletedButtonClick()
	{
		_share.shareGameCompleted();
	}
	
}//class ends here
