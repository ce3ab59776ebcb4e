// Stand-in for the AdMob ad plug-in's manager: no ad service here, so each call only logs a line and no ad is shown.
using UnityEngine;

public class AdMobUIManager : MonoBehaviour {

	public void ShowFullScreenAd() {
		Debug.Log("ad stand-in: ShowFullScreenAd, no ad shown");
	}

	public void requestFullScreenAds() {
		Debug.Log("ad stand-in: requestFullScreenAds, no ad requested");
	}
}
