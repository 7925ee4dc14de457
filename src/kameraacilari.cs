/*
 * Switches among four camera objects by the view number sayac, which butonaat cycles, and lets the
 * third view open tv_panel in full screen. Update resets every object's active state each frame
 * from sayac and tam_ekran, so the buttons only change those two fields.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class kameraacilari : MonoBehaviour {

	public GameObject disgörünüskamera;
	public GameObject soforkamera;
	public GameObject operetorkamera;
	public GameObject kabinkamera;
	public GameObject tv_panel_button;
	public Text tv_panel_button_text;
	public GameObject tv_panel;
	/// <summary>
	/// View number, 1 to 4; any other value matches no branch in Update and leaves the cameras as
	/// they were.
	/// </summary>
	public int sayac;
	public bool tam_ekran;
	// Use this for initialization
	void Start () {
		disgörünüskamera.SetActive (true);
		soforkamera.SetActive (false);
		operetorkamera.SetActive (false);
		kabinkamera.SetActive (false);
		sayac = 1;
		// Writes the key that kontroldegistir reads in Awake and rewrites every frame.
		PlayerPrefs.SetInt ("direksiyonacik", 1);
		tv_panel_button.SetActive (false);
		tv_panel.SetActive (false);
		tam_ekran = false;
	}

	// Update is called once per frame
	void Update () {
		if (sayac==1) {
			disgörünüskamera.SetActive (true);
			kabinkamera.SetActive (false);
			soforkamera.SetActive (false);
			operetorkamera.SetActive (false);
			tv_panel_button.SetActive (false);
			tv_panel.SetActive (false);

		}else if(sayac==2){
			disgörünüskamera.SetActive (false);
			kabinkamera.SetActive (false);
			soforkamera.SetActive (true);
			operetorkamera.SetActive (false);
			tv_panel_button.SetActive (false);
			tv_panel.SetActive (false);

		}else if(sayac==3){
			disgörünüskamera.SetActive (false);
			kabinkamera.SetActive (false);
			soforkamera.SetActive (false);
			operetorkamera.SetActive (true);
			tv_panel_button.SetActive (true);


		}else if(sayac==4){
			disgörünüskamera.SetActive (false);
			kabinkamera.SetActive (true);
			soforkamera.SetActive (false);
			operetorkamera.SetActive (false);
			tv_panel_button.SetActive (false);
			tv_panel.SetActive (false);

		}
		// Runs after the view block and sets the tv_panel state; full screen shows only in the
		// operator view, where its button is.
		if (tam_ekran && sayac == 3) {
			tv_panel.SetActive (true);
			tv_panel_button_text.text = "TAM EKRANDAN ÇıK";
		} else {
			tv_panel.SetActive (false);
			tv_panel_button_text.text = "TAM EKRAN";
		}
	}
	public void butonaat(){
		// Cycles 1, 2, 3, 4 and back to 1; a value above 4 also returns to 1, and one below 1
		// steps up by one.
		if (sayac<4){
			sayac+=1;
		}else{
			sayac=1;
		}
	}


	/// <summary>
	/// tam_ekran stays set when the view changes, so coming back to view 3 reopens the full-screen
	/// panel.
	/// </summary>
	public void tv_panel_butona_at(){
		if (tam_ekran) {
			tam_ekran = false;
		} else {
			tam_ekran = true;
		}
	}

	public void SwitchTamEkran(){

	}


}
