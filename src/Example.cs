/*
 * Button handlers that load "BigScene" or "garaj" through DPLoadScreen, each with its own flag and
 * load-screen scene.
 */
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

public class Example : MonoBehaviour {
	
	public void Loadlevel()
	{
		DPLoadScreen.Instance.LoadLevel("BigScene", false, "LoadScreen");
	}
	
	public void Loadlevel2()
	{
		DPLoadScreen.Instance.LoadLevel("garaj", true, "LoadScreenPressToContinue");
	}
}
