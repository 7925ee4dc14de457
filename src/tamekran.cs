using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Full-screen ad: loads an interstitial at start; reklam_goster shows it when it is loaded and
/// then loads the next one.
/// </summary>
public class tamekran : MonoBehaviour {

	private InterstitialAd interstitial;

	// Use this for initialization
	void Start () {
		reklam_yukle ();
	}

	void reklam_yukle(){
		interstitial = new InterstitialAd ("YOUR_INTERSTITIAL_AD_UNIT_ID");
		interstitial.OnAdFailedToLoad += reklam_yuklenemedi;
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void reklam_goster(){
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			reklam_yukle ();
		}
	}

	void reklam_yuklenemedi(object sender, AdFailedToLoadEventArgs args){
		Debug.Log ("reklam yüklenemedi: " + args.Message);
	}
}
