/*
 * Ends water levels. While water is being filled, puan_tut grows, and normal_doldur counts each
 * rise of sg.ic_sayac to 1. When the stored "ates_obje_sayisi" key reaches 0, success runs once.
 * It shows the panel, disables the water control, scores the remaining water less a penalty and
 * saves the total. On the first win of bolum2, 3, 4, 6 or 7 it gives a medal and records the win.
 * It also shows one ad and freezes time after 1.5 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class gorev_basarili : MonoBehaviour {
	//--------------------------------------
	public GameObject basarili_panel;
	public su_gosterge sg;
	/// <summary>
	/// Read at Start; the saved total is this value plus five times puan.
	/// </summary>
	private int hafizadaki_puan;
	public int puan;
	public Text puanyaz, mevcutpuanyaz;
	public int normal_doldur;
	public bool normal;
	/// <summary>
	/// Becomes 1 when success runs, so success runs once.
	/// </summary>
	private int kontrol;
	/// <summary>
	/// Edge latch: reset while sg.ic_sayac is 0 and set on the first frame it is 1.
	/// </summary>
	private int kontrol1;
	public float puan_tut;
	public int puan_yedek;
	//------------------
	private AudioSource[] allAudioSources;
	public madalya_odul_ver mov;
	public tamekran te;
	private int reklam_sayac;
	//--------------------------------------
	void Start () {
		//--------------------------------------
		basarili_panel.SetActive (false);
		hafizadaki_puan = PlayerPrefs.GetInt ("puan");
		normal = false;
		// A nonzero seed keeps the success check false until the key is written back to 0.
		PlayerPrefs.SetInt ("ates_obje_sayisi", 1);
		reklam_sayac = 0;
	}
	//--------------------------------------
	void Update () {
		//--------------------------------------
		if(sg.su_doldur_evet_tiklandi == true && sg.dokundu_mu == true && sg.sayac < sg.sayac_ilk) {
			// Grows by 2 per second of scaled time only while all three gauge conditions hold.
			puan_tut += Time.deltaTime*2;
		}
		//--------------------------------------
		if (sg.ic_sayac==0) {
			kontrol1 = 0;
		}
		//--------------------------------------
		if (sg.ic_sayac==1 && kontrol1 == 0) {
			// True for one frame per rise of ic_sayac to 1. If ic_sayac is already 1 at the start,
			// it also counts once, because kontrol1 starts at 0.
			normal = true;
			kontrol1 = 1;
		} else {
			normal = false;
		}
		//--------------------------------------
		if(normal==true){
			// Counts completed fills; normal is cleared at once, so each rise adds exactly 1.
			normal_doldur= normal_doldur +1;
			normal = false;
		}
		//--------------------------------------
		if (PlayerPrefs.GetInt("ates_obje_sayisi")== 0 && kontrol == 0) {
			// Hides the water object, disables its button and turns the water off so the gauge
			// stops changing.
			basarili_panel.SetActive (true);
			sg.su_nesnesi.SetActive (false);
			sg.su_butonuu.interactable = false;
			sg.su_acik = false;
			kontrol = 1;
			//--------------------------------------
			puan = (int)sg.sayac - (int)puan_tut - ((int)puan_tut *5);
			// The score above is (int)sayac minus six times (int)puan_tut. Example: sayac 100.7
			// and puan_tut 3.4 give 100 - 3 - 15 = 82, shown and saved as 410.
			puanyaz.text = "Kazanılan Puan : " + puan*5;
			PlayerPrefs.SetInt ("puan", hafizadaki_puan + (puan*5));
			mevcutpuanyaz.text = "Mevcut Puan : " + PlayerPrefs.GetInt ("puan");
			//--------------------------------------
			if(Application.loadedLevelName == "bolum2" && PlayerPrefs.GetInt("bolum2_basarili") != 1){
				mov.madalya_odulu_ver ();
				StartCoroutine ("bolum_basarili");
			}
			//--------------------------------------
			if(Application.loadedLevelName == "bolum3" && PlayerPrefs.GetInt("bolum3_basarili") != 1){
				mov.madalya_odulu_ver ();
				StartCoroutine ("bolum_basarili");
			}
			//--------------------------------------
			if(Application.loadedLevelName == "bolum4" && PlayerPrefs.GetInt("bolum4_basarili") != 1){
				mov.madalya_odulu_ver ();
				StartCoroutine ("bolum_basarili");
			}
			//--------------------------------------
			if(Application.loadedLevelName == "bolum6" && PlayerPrefs.GetInt("bolum6_basarili") != 1){
				mov.madalya_odulu_ver ();
				StartCoroutine ("bolum_basarili");
			}
			//--------------------------------------
			if(Application.loadedLevelName == "bolum7" && PlayerPrefs.GetInt("bolum7_basarili") != 1){
				mov.madalya_odulu_ver ();
				StartCoroutine ("bolum_basarili");
			}
			//------------------
			if (reklam_sayac == 0) {
				reklam_sayac = 1;
				te.reklam_goster ();
				Debug.Log ("reklam gösterildi");
			}
			//------------------
			StartCoroutine ("zamani_durdur");
			//------------------
		}
		//--------------------------------------
	}
	//------------------
	IEnumerator bolum_basarili()
	{
		//------------------
		yield return new WaitForSeconds (0.1f);  
		//------------------
		if(Application.loadedLevelName == "bolum2"){
			// Runs 0.1 s after madalya_odulu_ver, so the flag is still unset during that call.
			PlayerPrefs.SetInt ("bolum2_basarili", 1);
		}
		if(Application.loadedLevelName == "bolum3"){
			PlayerPrefs.SetInt ("bolum3_basarili", 1);
		}
		if(Application.loadedLevelName == "bolum4"){
			PlayerPrefs.SetInt ("bolum4_basarili", 1);
		}
		if(Application.loadedLevelName == "bolum6"){
			PlayerPrefs.SetInt ("bolum6_basarili", 1);
		}
		if(Application.loadedLevelName == "bolum7"){
			PlayerPrefs.SetInt ("bolum7_basarili", 1);
		}
	}
	//------------------
	IEnumerator zamani_durdur()
	{
		//------------------
		yield return new WaitForSeconds (1.5f);  
		// Stops every audio source once and leaves time frozen.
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
