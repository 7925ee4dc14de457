/*
 * Runs a free-drive mode over a carousel of five vehicles indexed by sayac. sayac_arttir and
 * sayac_dusur step the index with wraparound and keep the previous one in oncesi; Update then
 * labels the vehicle, gives driving input to that vehicle alone, loads its water capacity into sg
 * and plays the camera animation for that step. arac_sec commits the choice, switching to that
 * vehicle's camera and buttons, after which Update also mirrors the per-vehicle light flags and
 * counts elapsed time for scoring. mermi_atis and gaz_atis both play through one AudioSource.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class serbestmod : MonoBehaviour {

	public Animator ana_kamera;
	/// <summary>
	/// Selected vehicle: 1 TOMA, 2 AKREP (zpt), 3 PANZER, 4 OTOKAR SULTAN, 5 EJDER YALÇIN, as the
	/// labels in Update set them; any other value matches no branch.
	/// </summary>
	public int sayac;
	/// <summary>
	/// Index before the latest step; with sayac it picks the camera animation in Update.
	/// </summary>
	public int oncesi;
	public Text arac_adi;
	  public Text arac_bilgisi;
	public su_gosterge sg;
	public GameObject panzer_su;
	/// <summary>
	/// sg's water object as found at Start, put back whenever TOMA's water is loaded.
	/// </summary>
	GameObject toma_su;
	/// <summary>
	/// 1 while TOMA's water still needs loading into sg; cleared once loaded so sg is not refilled
	/// every frame.
	/// </summary>
	int toma_sayac;
	/// <summary>
	/// Same role as toma_sayac for PANZER's water.
	/// </summary>
	int panzer_sayac;
	public GameObject toma;
	public GameObject panzer;
	public GameObject zpt;
	public GameObject sultan;
	public GameObject ejder;
	public GameObject ana_canvas;
	public GameObject canvas1;
	public GameObject toma_kamera;
	public GameObject zpt_kamera;
	public GameObject panzer_kamera;
	public GameObject sultan_kamera;
	public GameObject ejder_kamera;
	public GameObject kamera_ikonu;
	public Button cakar_bt;
	public Sprite cakar_aktif;
	public Sprite cakar_pasif;
	public GameObject toma_cakar_nesne;
	public GameObject zpt_cakar_nesne;
	public GameObject panzer_cakar_nesne;
	public GameObject sultan_cakar_nesne;
	public bool toma_cakar_acik;
	public bool panzer_cakar_acik;
	public bool zpt_cakar_acik;
	public bool sultan_cakar_acik;
	/// <summary>
	/// Set by arac_sec and never cleared here; gates the light and timer section of Update.
	/// </summary>
	bool arac_sec_basildi;
	public GameObject minimap_camera;
	public miniCameraScript mcs;
	public Text zamanyazisi;
	/// <summary>
	/// Seconds within the current minute, with dakika counting whole minutes; serbestmod_cikis
	/// reads both for the score.
	/// </summary>
	public float saniye;
	public int dakika;
	public GameObject nozzle_ok;
	public GameObject sayibar;
	public Button mermi_buton;
	public bool mermi_basildi;
	public Text mermi_text;
	public Button gaz_at_button;
	public bool gaz_basildi;
	/// <summary>
	/// Takes its starting value from the Inspector; each gaz_atis subtracts one.
	/// </summary>
	public int gaz_sayaci;
	public AudioClip makineli_tufek_sesi;
	public AudioClip gaz_sesi;
	AudioSource source;
	public GameObject sayac_canvas;
	public GameObject akrep_rot;
	public GameObject ejder_rot;

	// Use this for initialization
	void Start () {
		source = gameObject.AddComponent<AudioSource> ();
		// Kept off until Update finds a step to animate; sayac and oncesi both start at 1, which
		// matches no animation pair.
		ana_kamera.enabled = false;
		sayac = 1;
		oncesi = 1;
		arac_adi.text = string.Empty;
		arac_bilgisi.text = string.Empty;
		panzer_su.SetActive (false);
		// Saved here, before a PANZER selection can overwrite sg.su_nesnesi.
		toma_su = sg.su_nesnesi;
		toma_sayac = 1;
		panzer_sayac = 1;
		ana_canvas.SetActive (false);
		canvas1.SetActive (true);
		toma_kamera.SetActive (false);
		zpt_kamera.SetActive (false);
		panzer_kamera.SetActive (false);
		sultan_kamera.SetActive (false);
		ejder_kamera.SetActive (false);
		kamera_ikonu.SetActive (false);
		toma_cakar_acik = false;
		panzer_cakar_acik = false;
		zpt_cakar_acik = false;
		sultan_cakar_acik = false;
		toma_cakar_nesne.SetActive (false);
		zpt_cakar_nesne.SetActive (false);
		panzer_cakar_nesne.SetActive (false);
		sultan_cakar_nesne.SetActive (false);
		arac_sec_basildi = false;
		minimap_camera.SetActive (false);
		mermi_buton.gameObject.SetActive (false);
		mermi_basildi = false;
		gaz_basildi = false;
	}
	/// <summary>
	/// Toggle: the first press starts the gun clip looping and relabels the button "DURDUR", the
	/// next press stops the source.
	/// </summary>
	public void mermi_atis()
	{
		if (mermi_basildi == true) {
			mermi_basildi = false;
			mermi_text.text = "MERMi SıK";
			source.Stop ();
		} else {
			source.clip = makineli_tufek_sesi;
			source.volume = 1.0f;
			source.loop = true;
			// Starts at a random point in the clip, for example anywhere from 0 to 3 s for a 3 s
			// clip.
			source.time = Random.Range (0.0f, makineli_tufek_sesi.length);
			source.Play ();
			source.minDistance = 5f;
			source.dopplerLevel = 0.0f;
			mermi_text.text = "DURDUR";
			mermi_basildi = true;
		}
	}
	/// <summary>
	/// Each press uses one charge, plays the gas clip and disables the button; whether it comes
	/// back depends on the count and gaz_basildi.
	/// </summary>
	public void gaz_atis()
	{
		gaz_sayaci = gaz_sayaci - 1;
		source.PlayOneShot (gaz_sesi, 1.0f);
		source.volume = 1.0f;
		gaz_at_button.interactable = false;
		// Example: with gaz_sayaci at 1 the press leaves 0 and the button stays disabled; at 2 it
		// leaves 1 and the button can return.
		if (gaz_sayaci > 0) {
			// With gaz_basildi false, gaz_true re-enables the button after one second; with it
			// still true, only gaz_false runs and the button stays disabled.
			if (gaz_basildi == true) {
				StartCoroutine ("gaz_false");
			} else {
				StartCoroutine ("gaz_true");
				gaz_basildi = true;
			}
		} 
		else
		{
			gaz_at_button.interactable = false;
		}
	}
	IEnumerator gaz_false()
	{
		yield return new WaitForSeconds (1);
		gaz_basildi = false;
	}
	IEnumerator gaz_true()
	{
		yield return new WaitForSeconds (1);
		gaz_at_button.interactable = true;
	}
	/// <summary>
	/// Commits the vehicle shown by sayac: swaps canvas1 for ana_canvas, turns on the minimap and
	/// only that vehicle's camera, and shows the gun button for 2 and 5 and the gas button only for
	/// 2.
	/// </summary>
	public void arac_sec()
	{
		sayac_canvas.SetActive (true);
		arac_sec_basildi = true;
		ana_canvas.SetActive (true);
		canvas1.SetActive (false);
		minimap_camera.SetActive (true);
		if (sayac == 1) {
			toma_kamera.SetActive (true);
			zpt_kamera.SetActive (false);
			panzer_kamera.SetActive (false);
			sultan_kamera.SetActive (false);
			ejder_kamera.SetActive (false);
			kamera_ikonu.SetActive (true);
			sayibar.SetActive (true);
			mermi_buton.gameObject.SetActive (false);
			gaz_at_button.gameObject.SetActive (false);

		}
		if (sayac == 2) {
			toma_kamera.SetActive (false);
			zpt_kamera.SetActive (true);
			panzer_kamera.SetActive (false);
			sultan_kamera.SetActive (false);
			ejder_kamera.SetActive (false);
			kamera_ikonu.SetActive (false);
			mcs.MiniMapTarget = zpt.transform;
			sayibar.SetActive (false);
			// Vehicles without water hide sg's water button.
			sg.su_butonuu.gameObject.SetActive (false);
			mermi_buton.gameObject.SetActive (true);
			gaz_at_button.gameObject.SetActive (true);
		}
		if (sayac == 3) {
			toma_kamera.SetActive (false);
			zpt_kamera.SetActive (false);
			panzer_kamera.SetActive (true);
			sultan_kamera.SetActive (false);
			ejder_kamera.SetActive (false);
			kamera_ikonu.SetActive (false);
			// Sets the tank label; the 100 counter for PANZER is loaded in Update.
			sg.depo_orani.text = "5000 LT";
			mcs.MiniMapTarget = panzer.transform;
			sayibar.SetActive (true);
			mermi_buton.gameObject.SetActive (false);
			gaz_at_button.gameObject.SetActive (false);
		}
		if (sayac == 4) {
			toma_kamera.SetActive (false);
			zpt_kamera.SetActive (false);
			panzer_kamera.SetActive (false);
			kamera_ikonu.SetActive (false);
			ejder_kamera.SetActive (false);
			sultan_kamera.SetActive (true);
			mcs.MiniMapTarget = sultan.transform;
			sg.su_butonuu.gameObject.SetActive (false);
			sayibar.SetActive (false);
			nozzle_ok.SetActive (false);
			mermi_buton.gameObject.SetActive (false);
			gaz_at_button.gameObject.SetActive (false);
		}
		if (sayac == 5) {
			toma_kamera.SetActive (false);
			zpt_kamera.SetActive (false);
			panzer_kamera.SetActive (false);
			ejder_kamera.SetActive (true);
			kamera_ikonu.SetActive (false);
			mcs.MiniMapTarget = ejder.transform;
			sayibar.SetActive (false);
			sg.su_butonuu.gameObject.SetActive (false);
			mermi_buton.gameObject.SetActive (true);
			gaz_at_button.gameObject.SetActive (false);
		}
	}
	// Update is called once per frame
	void Update () {
		// While gaz_basildi is true a new gaz_false starts each frame; the earliest one clears the
		// flag one second after it began.
		if (gaz_basildi == true) {
			StartCoroutine ("gaz_false");
		}

		if (sayac == 1) {
			
			arac_adi.text = "TOMA";
			arac_bilgisi.text = "7 TON SU KAPASiTESi";
			// Loads TOMA's water once per selection: 140 into both sg counters, the saved water
			// object into sg, and driving input to TOMA alone. Clearing toma_sayac stops a refill
			// every frame, and setting panzer_sayac lets a later switch to PANZER load its own
			// value.
			if (toma_sayac == 1) {
				sg.sayac = 140f;
				sg.sayac_ilk = 140f;
				sg.su_nesnesi = toma_su;
				toma_sayac = 0;
				panzer_sayac = 1;
				(toma.GetComponent ("CarUserControl") as MonoBehaviour).enabled = true;
				(panzer.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
				(zpt.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
				(sultan.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
				(ejder.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			}
		}
		// Unlike 1 and 3 this branch has no guard and reapplies the controls every frame, turning
		// on akrep_rot's CannonBehavior1 and off ejder_rot's.
		if (sayac == 2) {

			arac_adi.text = "AKREP";
			// Leaving for a vehicle without water re-arms both the panzer and the tank reset.
			panzer_sayac = 1;
			toma_sayac = 1;
			arac_bilgisi.text = "SıNıRSıZ MERMi / 40 GAZ FiŞEĞi";
			(toma.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(panzer.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(zpt.GetComponent ("CarUserControl") as MonoBehaviour).enabled = true;
			(sultan.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(ejder.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(akrep_rot.GetComponent ("CannonBehavior1") as MonoBehaviour).enabled = true;
			(ejder_rot.GetComponent ("CannonBehavior1") as MonoBehaviour).enabled = false;
		}
		if (sayac == 3) {
			arac_adi.text = "PANZER";
			arac_bilgisi.text = "5 TON SU KAPASiTESi";
			// Example: with TOMA at sg.sayac 140, stepping to PANZER finds panzer_sayac 1, sets
			// both counters to 100 and the panzer water object, then clears the flag; going back
			// to TOMA loads 140 again because toma_sayac was set here.
			if (panzer_sayac == 1) {
				sg.sayac = 100f;
				sg.sayac_ilk = 100f;
				panzer_sayac = 0;
				toma_sayac = 1;
				sg.su_nesnesi = panzer_su;
				(toma.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
				(panzer.GetComponent ("CarUserControl") as MonoBehaviour).enabled = true;
				(zpt.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
				(sultan.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
				(ejder.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			}
		}
		// Touches neither CannonBehavior1, so the cannon state left by vehicle 2 or 5 stays as it
		// was.
		if (sayac == 4) {
			arac_adi.text = "OTOKAR SULTAN";
			arac_bilgisi.text = "31+1+1 Kişilik Yolcu Kapasitesi";
			panzer_sayac = 1;
			toma_sayac = 1;
			(toma.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(panzer.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(zpt.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(sultan.GetComponent ("CarUserControl") as MonoBehaviour).enabled = true;
			(ejder.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
		}
		if (sayac == 5) {
			arac_adi.text = "EJDER YALÇIN";
			panzer_sayac = 1;
			toma_sayac = 1;
			arac_bilgisi.text = "SINIRSIZ MERMİ - 2x PUAN";
			(toma.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(panzer.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(zpt.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(sultan.GetComponent ("CarUserControl") as MonoBehaviour).enabled = false;
			(ejder.GetComponent ("CarUserControl") as MonoBehaviour).enabled = true;
			(akrep_rot.GetComponent ("CannonBehavior1") as MonoBehaviour).enabled = false;
			(ejder_rot.GetComponent ("CannonBehavior1") as MonoBehaviour).enabled = true;
		}
		// Animation is chosen by the pair of previous and current index: forward from 1 plays
		// toma_next, back to 1 plays toma-back, and the wrap steps 5→1 and 1→5 play ejder_next and
		// ejder_back. Since both indices stay until the next step, the matching Play call is made
		// every frame, and the animator stays enabled once turned on.
		if (sayac == 2 && oncesi == 1) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("toma_next");
		}
		if (sayac == 1 && oncesi == 2) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("toma-back");
		}
		if (sayac == 3 && oncesi == 2) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("zpt_next");
		}
		if (sayac == 2 && oncesi == 3) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("zpt_back");
		}
		if (sayac == 4 && oncesi == 3) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("panzer_next");
		}
		if (sayac == 3 && oncesi == 4) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("panzer_back");
		}
		if (sayac == 5 && oncesi == 4) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("sultan_next");
		}
		if (sayac == 4 && oncesi == 5) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("sultan_back");
		}
		if (sayac == 1 && oncesi == 5) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("ejder_next");
		}
		if (sayac == 5 && oncesi == 1) {
			ana_kamera.enabled = true;
			ana_kamera.Play ("ejder_back");
		}
		// Only after arac_sec: copies the selected vehicle's light flag onto its light object and
		// the shared button sprite.
		if (arac_sec_basildi == true) {
			if (sayac == 1) {
				if (toma_cakar_acik == true) {
					toma_cakar_nesne.SetActive (true);
					cakar_bt.image.overrideSprite = cakar_aktif;
				} else {
					toma_cakar_nesne.SetActive (false);
					cakar_bt.image.overrideSprite = cakar_pasif;
				}
			}
			if (sayac == 2) {
				if (zpt_cakar_acik == true) {
					zpt_cakar_nesne.SetActive (true);
					cakar_bt.image.overrideSprite = cakar_aktif;
				} else {
					zpt_cakar_nesne.SetActive (false);
					cakar_bt.image.overrideSprite = cakar_pasif;
				}
			}
			if (sayac == 3) {
				if (panzer_cakar_acik == true) {
					panzer_cakar_nesne.SetActive (true);
					cakar_bt.image.overrideSprite = cakar_aktif;
				} else {
					panzer_cakar_nesne.SetActive (false);
					cakar_bt.image.overrideSprite = cakar_pasif;
				}
			}
			if (sayac == 4) {
				if (sultan_cakar_acik == true) {
					sultan_cakar_nesne.SetActive (true);
					cakar_bt.image.overrideSprite = cakar_aktif;
				} else {
					sultan_cakar_nesne.SetActive (false);
					cakar_bt.image.overrideSprite = cakar_pasif;
				}
			}
			// EJDER has no light: all four light objects are forced off, and the button sprite
			// keeps whatever it last showed.
			if (sayac == 5) {
			
				toma_cakar_nesne.SetActive (false);
				sultan_cakar_nesne.SetActive (false);
				panzer_cakar_nesne.SetActive (false);
				zpt_cakar_nesne.SetActive (false);
			}
		
			// Score time. A minute rolls over at 60 s and keeps the fraction above it; the display
			// shows whole seconds.
			saniye = saniye + Time.deltaTime;
			if (saniye >= 60f) {
				saniye -= 60f;
				dakika = dakika + 1;
			}
			// Example: dakika 2 and saniye 5.7 show "2 : 5"; seconds are not zero-padded.
			zamanyazisi.text = dakika + " : " + (int)saniye;
		}
	}
	/// <summary>
	/// Flips only the current vehicle's flag, and nothing for sayac 5; Update applies it on the
	/// next frame.
	/// </summary>
	public void cakar_butonuna_at()
	{

		if (sayac == 1) {
			if (toma_cakar_acik == true) {
				toma_cakar_acik = false;
			} else {
				toma_cakar_acik = true;
			}
		}
		if (sayac == 2) {
			if (zpt_cakar_acik == true) {
				zpt_cakar_acik = false;
			} else {
				zpt_cakar_acik = true;
			}
		}
		if (sayac == 3) {
			if (panzer_cakar_acik == true) {
				panzer_cakar_acik = false;
			} else {
				panzer_cakar_acik = true;
			}
		}
		if (sayac == 4) {
			if (sultan_cakar_acik == true) {
				sultan_cakar_acik = false;
			} else {
				sultan_cakar_acik = true;
			}
		}
	}
	/// <summary>
	/// Steps forward with wraparound, 5 to 1, keeping the old index in oncesi; for example 3 to 4
	/// plays panzer_next.
	/// </summary>
	public void sayac_arttir()
	{
		oncesi = sayac;
		if (sayac == 5) {
			sayac = 1;
		} else {
			sayac++;
		}
	}
	/// <summary>
	/// Steps back with wraparound, 1 to 5, which plays ejder_back.
	/// </summary>
	public void sayac_dusur()
	{
		oncesi = sayac;
		if (sayac == 1) {
			sayac = 5;
		} else {
			sayac--;
		}
	}



}
