/*
 * Runs the level 4 intro and its countdown. The level starts on the start camera and second
 * canvas, with water hidden, kameraacilari disabled and the vehicle stopped. When the stored fire
 * count has dropped by three since Start, it resets the su_gosterge gauge and switches to the
 * vehicle camera and main canvas. It also enables kameraacilari, starts the vehicle and sets
 * basarili, which bolum4_karakter and panzer_nozzle read. If the countdown reaches zero first, it
 * shows game over, shows one ad, stops audio and the vehicle, and freezes time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bolum4_baslangic : MonoBehaviour {

	//----------------------------------------
	public GameObject canvas;
	public GameObject ikinci_canvas;
	/// <summary>
	/// Remaining seconds; the test truncates to int, so 0.7 already counts as zero and ends the
	/// game.
	/// </summary>
	public float sayac;
	public GameObject oyun_bitti_panel;
	public Text sure_text;
	public GameObject toma_kamera;
	public GameObject baslangic_kamera;
	public GameObject kod_obje;
	public bool basarili;
	public bool sure_bittimi;
	public su_gosterge sg;
	public GameObject su_nesne;
	/// <summary>
	/// One-shot guard for the camera and canvas switch.
	/// </summary>
	private int ic_sayac;
	/// <summary>
	/// Snapshot of the stored fire count at Start; its difference from the current stored value is
	/// the number put out. Example: 5 at Start and 2 now gives 3.
	/// </summary>
	public int ates_obje_sayisi;
	public arac_hareket ah;
	public GameObject minimap_camera;
	//----------------------------------------
	private AudioSource[] allAudioSources;
	public tamekran te;
	private int reklam_sayac;
	//----------------------------------------
	private int zaman_durdur_sayaci;
	//----------------------------------------
	IEnumerator ikisanniye()
	{
		yield return new WaitForSeconds (2.0f);
		Time.timeScale = 0f;
	}
	//----------------------------------------
	void Start(){
		su_nesne.SetActive (false);
		toma_kamera.SetActive (false);
		baslangic_kamera.SetActive (true);
		canvas.SetActive (false);
		ikinci_canvas.SetActive (true);
		//----------------------------------------
		kod_obje.GetComponent<kameraacilari> ().enabled = false;
		//----------------------------------------
		basarili = false;
		sure_bittimi = false;
		ic_sayac = 0;
		ah.go = false;
		ates_obje_sayisi = PlayerPrefs.GetInt ("ates_obje_sayisi");
		minimap_camera.SetActive (false);
		reklam_sayac = 0;
		zaman_durdur_sayaci = 0;
		//----------------------------------------

		//----------------------------------------

	}
	//----------------------------------------
	public void tetik_bt()
	{
		// Shows the water object that Start hides; nothing in the shown code calls it.
		su_nesne.SetActive (true);
	}
	//----------------------------------------
	void Update () {
		//----------------------------------------
		sure_text.text = "" + (int)sayac;
		//----------------------------------------
		if ((int)sayac != 0) {
			//----------------------------------------
			if (basarili == false) {
				// The countdown stops once basarili is true, so the timeout branch can no longer
				// be reached after the switch.
				sayac -= Time.deltaTime;
			}
			//----------------------------------------
			if (ates_obje_sayisi - PlayerPrefs.GetInt("ates_obje_sayisi") == 3 && ic_sayac == 0) {
				// The condition uses == 3, so the switch happens only on a frame where the drop is
				// exactly three.
				ic_sayac = 1;
				sg.su_acik = false;
				minimap_camera.SetActive (true);
				sg.su_bar.transform.localScale = new Vector3 (1, 1, 1);
				// Restores the gauge counter, bar scale, capacity text and button label to their
				// starting values.
				sg.sayac = 140;
				sg.depo_orani.text = "7000 LT";
				sg.su_butonu_texti.text = "TETiK";
				sg.su_nesnesi.SetActive (false);
				basarili = true;
				ah.go = true;
				canvas.SetActive (true);
				ikinci_canvas.SetActive (false);
				toma_kamera.SetActive (true);
				baslangic_kamera.SetActive (false);
				//----------------------------------------
				kod_obje.GetComponent<kameraacilari> ().enabled = true;
				//----------------------------------------
			}
			//----------------------------------------
		} else {
			//----------------------------------------
			sure_bittimi = true;
			// This branch repeats every frame after the timeout, so the ad and freeze have their
			// own one-shot flags. The audio stop and vehicle stop repeat each frame.
			oyun_bitti_panel.SetActive (true);
			//----------------------------------------
			if(zaman_durdur_sayaci == 0){
				zaman_durdur_sayaci = 1;
				StartCoroutine ("ikisanniye");
			}
			//----------------------------------------
			if (reklam_sayac == 0) {
				reklam_sayac = 1;
				te.reklam_goster ();
				Debug.Log ("reklam gösterildi");
			}
			//Find all audio sources on the Scene
			allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];

			//Stop All of them
			foreach (AudioSource audioS in allAudioSources) {
				audioS.Stop ();
			}
			//----------------------------------------
			ah.go = false;
			//----------------------------------------
		}
		//----------------------------------------
	}
}
