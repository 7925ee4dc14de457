/*
 * Drains a health value while alan_kontrol reports an "akrep"-tagged object inside its trigger,
 * and shows the level result. Health and its percentage text update every frame. Once health drops
 * below zero, the failure panel shows, one ad plays and all audio stops. A separate check watches
 * the "terorist_obje_sayisi" PlayerPrefs key, which terorist_kontrol decrements, and shows success
 * when it reaches 0. Success scores the remaining health and saves the new total. Both outcomes
 * freeze time two seconds later through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class akrep_cani : MonoBehaviour {

	//-------------------------
	[Header("Parametreler")]
	public float can;
	/// <summary>
	/// Health at Start, used as the divisor for the fill amount, the percentage and the score.
	/// </summary>
	private float can_ilk;
	public Image can_resim;
	public Text can_oran;
	/// <summary>
	/// Read once in Start, so the saved total is this value plus puan, overwriting anything written
	/// to "puan" during the level.
	/// </summary>
	private int hafizadaki_puan;
	public int puan;
	public Text puanyaz, mevcutpuanyaz;
	//-------------------------
	public alan_kontrol ak;
	/// <summary>
	/// Both panels are hidden in Start and shown only by Update.
	/// </summary>
	public GameObject basarili_panel;
	public GameObject basarisiz_panel;
	public madalya_odul_ver mov;
	public serbestmod sm;
	/// <summary>
	/// Stays 0 until the success block runs, so that block runs at most once.
	/// </summary>
	private int kontrol;
	//------------------
	private AudioSource[] allAudioSources;
	public tamekran te;
	/// <summary>
	/// Shared by the failure and success branches, so at most one ad is shown per scene load.
	/// </summary>
	private int reklam_sayac;
	//------------------
	private int zaman_durdur_sayaci;
	//------------------
	IEnumerator ikisanniye()
	{
		// WaitForSeconds counts scaled time, so the freeze comes two game seconds after it starts.
		yield return new WaitForSeconds (2.0f);
		Time.timeScale = 0f;
	}
	//------------------
	void Start () {
		can_ilk = can;
		basarili_panel.SetActive (false);
		basarisiz_panel.SetActive (false);
		hafizadaki_puan = PlayerPrefs.GetInt ("puan");
		reklam_sayac = 0;
		zaman_durdur_sayaci = 0;
	}
	//-------------------------
	void Update () {
		//-------------------------
		if (ak.arac_dokundu_mu == true) {
			// Health falls by one per second of scaled time; the failure branch starts only after
			// it goes below zero.
			if (can >= 0) {
				can -= Time.deltaTime;
				// Example: can 45 of can_ilk 60 gives (int)75, so "75  %".
				can_oran.text = "" + (int)(can / can_ilk * 100) + "  %";
				can_resim.fillAmount = (can/can_ilk);
			} else {
				//----------------------
				if(zaman_durdur_sayaci == 0){
					// The failure branch runs every frame while the trigger stays occupied, so
					// this flag starts the freeze coroutine only once.
					zaman_durdur_sayaci = 1;
					StartCoroutine ("ikisanniye");
				}
				basarisiz_panel.SetActive (true);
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
			}
		}
		//-------------------------
		if (kontrol == 0 && PlayerPrefs.GetInt ("terorist_obje_sayisi") == 0) {
			//-------------------------
			kontrol = 1;
			basarili_panel.SetActive (true);
			if (reklam_sayac == 0) {
				reklam_sayac = 1;
				te.reklam_goster ();
				Debug.Log ("reklam gösterildi");
			}
			//-------------------------
			puan = (int)((can / can_ilk) * 100) * 5;
			// The score above truncates the percentage before multiplying: can 30 of 60 gives 50 *
			// 5 = 250.
			puanyaz.text = "Kazanılan Puan : " + puan;
			PlayerPrefs.SetInt ("puan", hafizadaki_puan + puan);
			mevcutpuanyaz.text = "Mevcut Puan : " + PlayerPrefs.GetInt ("puan");
			//-------------------------
			sm.mermi_basildi = false;
			sm.mermi_text.text = "MERMi SıK";
			//-------------------------
			if(Application.loadedLevelName == "bolum8" && PlayerPrefs.GetInt("bolum8_basarili") != 1){
				mov.madalya_odulu_ver ();
				StartCoroutine ("bolum_basarili");
			}
			//-------------------------
			StartCoroutine ("zamani_durdur");
			//-------------------------
		}
		//-------------------------
	}
	//------------------
	IEnumerator bolum_basarili()
	{
		//------------------
		yield return new WaitForSeconds (0.1f);  
		//------------------
		if(Application.loadedLevelName == "bolum8"){
			PlayerPrefs.SetInt ("bolum8_basarili", 1);
		}
	}
	//------------------
	IEnumerator zamani_durdur()
	{
		//------------------
		yield return new WaitForSeconds (2.0f);  
		// Runs two seconds after success, stops every audio source once, and leaves time frozen.
		Time.timeScale = 0f;
		//Find all audio sources on the Scene
		allAudioSources = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];

		//Stop All of them
		foreach (AudioSource audioS in allAudioSources) {
			audioS.Stop ();
		}
		//------------------
	}
	//------------------
}
