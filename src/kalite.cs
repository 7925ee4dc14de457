using UnityEngine;

/// <summary>
/// Applies fixed low-cost quality settings when the scene starts.
/// </summary>
public class kalite : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//KALİTELER İÇİN EN ÖNEMLi YERLER
		Application.targetFrameRate = 30;
		// vSync is turned off so that targetFrameRate takes effect.
		QualitySettings.vSyncCount = 0;
		QualitySettings.antiAliasing = 0;
		QualitySettings.shadowCascades = 0;
		QualitySettings.shadowDistance = 15.0f;
		Screen.sleepTimeout = SleepTimeout.NeverSleep; //ekranı kapatmamasi için


	}

	// Update is called once per frame
	void Update () {
		
	}
}
