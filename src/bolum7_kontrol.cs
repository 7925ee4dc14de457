/*
 * Runs level 7. The intro canvas and camera stay up until zaman counts down, then the main canvas,
 * camera and minimap turn on. Fires and extinguish objects appear after ates_zaman. Contact
 * reported by bdk ends the game with one ad, an audio stop and a delayed freeze. Four ates_sondur
 * crowds are recycled: when one's sonme_suresi truncates to zero it is counted in sayac, and five
 * seconds later it is re-armed with 15 and cleared flags. No new cycles start once sayac reaches
 * 10.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class bolum7_kontrol : MonoBehaviour {

	public bolum3_dokunma_kontrol bdk;
	public GameObject oyun_bitti_panel;
	public Text mudahele_sayisi;
	public GameObject ana_canvas;
	public GameObject giris_canvas;
	public GameObject ana_kamera;
	public GameObject giris_kamerası;
	/// <summary>
	/// Intro length in seconds; the int test ends the intro as soon as fewer than 1 s remain.
	/// </summary>
	public float zaman;
	/// <summary>
	/// Delay before fires appear; after it ends, both objects are re-activated every frame.
	/// </summary>
	public float ates_zaman;
	public GameObject minimap_camera;
	public GameObject ates_objeleri;
	public ates_sondur crowd25;
	public ates_sondur crowd36;
	public ates_sondur crowd18;
	public ates_sondur crowd23;
	public GameObject sondurme_objeleri;
	//------------------
	public int sayac;
	/// <summary>
	/// Each crowd flag is 1 when armed and 0 while its re-arm coroutine waits, so a crowd stuck at
	/// zero is counted only once.
	/// </summary>
	private int sayac25;
	private int sayac36;
	private int sayac18;
	private int sayac23;
	//------------------
	private int ic_sayac_1;
	private AudioSource[] allAudioSources;
	public tamekran te;
	private int reklam_sayac;
	//------------------
	private int zaman_durdur_sayaci;
	//------------------
	IEnumerator ikisanniye()
	{
		yield return new WaitForSeconds (2.0f);
		Time.timeScale = 0f;
	}
	//------------------
	void Start () {
		//------------------
		oyun_bitti_panel.SetActive (false);
		giris_canvas.SetActive (true);
		ana_canvas.SetActive (false);
		giris_kamerası.SetActive (true);
		ana_kamera.SetActive (false);
		minimap_camera.SetActive (false);
		ates_objeleri.SetActive (false);
		sayac25 = 1;
		sayac36 = 1;
		sayac18 = 1;
		sayac23 = 1;
		sondurme_objeleri.SetActive (false);
		ic_sayac_1 = 0;
		reklam_sayac = 0;
		zaman_durdur_sayaci = 0;
		//------------------
	}
	//------------------
	void Update () {
		//------------------
		mudahele_sayisi.text = "" + PlayerPrefs.GetInt("ates_obje_sayisi") *6;
		//------------------		
		if ((int)ates_zaman != 0) {
			ates_zaman -= Time.deltaTime;
		} else {
			ates_objeleri.SetActive (true);
			sondurme_objeleri.SetActive (true);
		}
		//------------------
		if ((int)zaman != 0) {
			zaman -= Time.deltaTime;
		} else {
			giris_canvas.SetActive (false);
			if (ic_sayac_1 ==0) {
				// Guard so the main canvas, camera and minimap are switched on once, while the
				// intro objects keep being switched off every frame.
				ic_sayac_1 = 1;
				ana_canvas.SetActive (true);
				ana_kamera.SetActive (true);
				minimap_camera.SetActive (true);
			}
			giris_kamerası.SetActive (false);
		}
		//------------------
		if (bdk.dokundu == true) {
			//----------------------
			if(zaman_durdur_sayaci == 0){
				zaman_durdur_sayaci = 1;
				// Game over repeats every frame while dokundu stays true, so the freeze and ad are
				// started through one-shot flags.
				StartCoroutine ("ikisanniye");
			}

			oyun_bitti_panel.SetActive (true);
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
		//------------------
		if (sayac < 10) {
			if ((int)crowd25.sonme_suresi == 0 && sayac25 == 1) {
				sayac25 = 0;
				sayac = sayac + 1;
				// StartCoroutine by name with one argument passes 5 as sure, giving a five-second
				// wait.
				StartCoroutine ("crowd25_sure", 5);
			}
			//------------------
			if ((int)crowd36.sonme_suresi == 0 && sayac36 == 1) {
				sayac36 = 0;
				sayac = sayac + 1;
				StartCoroutine ("crowd36_sure", 5);
			}
			//------------------
			if ((int)crowd18.sonme_suresi == 0 && sayac18 == 1) {
				sayac18 = 0;
				sayac = sayac + 1;
				StartCoroutine ("crowd18_sure", 5);
			}
			//------------------
			if ((int)crowd23.sonme_suresi == 0 && sayac23 == 1) {
				sayac23 = 0;
				sayac = sayac + 1;
				StartCoroutine ("crowd23_sure", 5);
			}
		}
		//------------------
	}
	//------------------
	IEnumerator crowd25_sure(int sure)
	{
		//------------------
		yield return new WaitForSeconds (sure);  
		// Re-arms counting for this crowd only after the wait, together with the reset below.
		sayac25 = 1;
		// A fresh 15 s timer and cleared flags make the crowd count again from the start. The
		// object is re-activated in case it was turned off.
		crowd25.sonme_suresi = 15;
		crowd25.gameObject.SetActive(true);
		crowd25.su_acik_mi = false;
		crowd25.temas_gerceklesti = false;
		crowd25.sonmeye_basla = false;
		//------------------
	}
	//------------------
	IEnumerator crowd36_sure(int sure)
	{
		//------------------
		yield return new WaitForSeconds (sure);  
		// Same re-arm as crowd25, for crowd36.
		sayac36 = 1;
		crowd36.sonme_suresi = 15;
		crowd36.gameObject.SetActive(true);
		crowd36.su_acik_mi = false;
		crowd36.temas_gerceklesti = false;
		crowd36.sonmeye_basla = false;
		//------------------
	}
	//------------------
	IEnumerator crowd18_sure(int sure)
	{
		//------------------
		yield return new WaitForSeconds (sure);  
		// Same re-arm as crowd25, for crowd18.
		sayac18 = 1;
		crowd18.sonme_suresi = 15;
		crowd18.gameObject.SetActive(true);
		crowd18.su_acik_mi = false;
		crowd18.temas_gerceklesti = false;
		crowd18.sonmeye_basla = false;
		//------------------
	}
	//------------------
	IEnumerator crowd23_sure(int sure)
	{
		//------------------
		yield return new WaitForSeconds (sure);  
		// Same re-arm as crowd25, for crowd23.
		sayac23 = 1;
		crowd23.sonme_suresi = 15;
		crowd23.gameObject.SetActive(true);
		crowd23.su_acik_mi = false;
		crowd23.temas_gerceklesti = false;
		crowd23.sonmeye_basla = false;
		//------------------
	}
	//------------------
}
