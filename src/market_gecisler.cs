/*
 * Switches the market screen between the satin_al, cevir, cark and bozdur panels so that exactly
 * one is active. Start opens the satin_al panel, and each public method of the same name shows its
 * own panel and hides the other three. anasayfaya_git asks DPLoadScreen to load the anamenu scene.
 */
using UnityEngine;

public class market_gecisler : MonoBehaviour {

	public GameObject satin_al_panel;
	public GameObject cevir_panel ;
	public GameObject cark_panel;
	public GameObject bozdur_panel;

	// Use this for initialization
	void Start () {
		satin_al_panel.SetActive (true);
		cevir_panel.SetActive (false);
		cark_panel.SetActive (false);
		bozdur_panel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void satin_al()
	{
		satin_al_panel.SetActive (true);
		cevir_panel.SetActive (false);
		cark_panel.SetActive (false);
		bozdur_panel.SetActive (false);
	}

	public void cark()
	{
		satin_al_panel.SetActive (false);
		cevir_panel.SetActive (false);
		cark_panel.SetActive (true);
		bozdur_panel.SetActive (false);
	}

	public void cevir()
	{
		satin_al_panel.SetActive (false);
		cevir_panel.SetActive (true);
		cark_panel.SetActive (false);
		bozdur_panel.SetActive (false);
		
	}

	public void bozdur()
	{
		satin_al_panel.SetActive (false);
		cevir_panel.SetActive (false);
		cark_panel.SetActive (false);
		bozdur_panel.SetActive (true);
	}

	public void anasayfaya_git()
	{
		DPLoadScreen.Instance.LoadLevel("anamenu",true,"LoadScreenPressToContinue1");
	}

}
