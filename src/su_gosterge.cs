/*
 * Tracks a water tank whose level is sayac. The level drains by one unit per second while su_acik
 * is set, and refills at two per second after a confirmed refill while dokundu_mu holds.
 * temas_kontrol writes dokundu_mu every frame and clears the refill flags on leaving its trigger.
 * Update redraws the bar's width and color from sayac each frame and raises the full and empty
 * warnings, which coroutines hide after 4 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

public class su_gosterge : MonoBehaviour {
	public GameObject su_nesnesi;
	public Image su_bar;
	public bool su_acik;
	public float sayac;
	public Text depo_orani;
	public Button su_butonuu;
	public Text su_butonu_texti;

	public Color mavi1;
	public Color mavi2;
	public Color mavi3;
	public Color mavi4;
	public Color kirmizi;

	bool depo_bitti;
	public bool dokundu_mu;
	public bool su_doldur_evet_tiklandi;
	public int ic_sayac;

	public GameObject su_bitti_uyarisi;
	public GameObject su_tanki_dolu_uyarisi;
	public GameObject su_tanki_dolu_uyarisi1;
	public GameObject doldur_onay;
	int su_dolu_sayac;
	public bool hizlidoldur_tik;

	/// <summary>
	/// Capacity, copied from sayac at Start, so the inspector value of sayac is the full level;
	/// with 140 the label reads 7000 LT, at 50 per unit.
	/// </summary>
	public float sayac_ilk;
	int su_bitti_sayac;
	AudioSource source;
	// Use this for initialization
	void Start () {
		source = gameObject.AddComponent<AudioSource> ();
		su_acik = false;
		depo_bitti = false;
		su_dolu_sayac = 0;
		su_nesnesi.SetActive (false);
		doldur_onay.SetActive (false);
		ic_sayac = 0;
		su_doldur_evet_tiklandi = false;
		su_bitti_uyarisi.SetActive (false);
		su_bitti_sayac = 1;
		su_tanki_dolu_uyarisi.SetActive (false);
		su_tanki_dolu_uyarisi1.SetActive (false);
		hizlidoldur_tik = false;
		sayac_ilk = sayac;
		depo_orani.text = (((int)sayac_ilk) * 50) + " LT";
	}
	
	// Update is called once per frame
	void Update () {
		// The refill prompt shows only on contact while ic_sayac is 0. Answering sets ic_sayac to
		// 1: until contact ends after yes, or for 10 seconds after no.
		if (dokundu_mu && ic_sayac == 0) {
			doldur_onay.SetActive (true);
		}
		if (!dokundu_mu) {
			doldur_onay.SetActive (false);
		}
		if (su_doldur_evet_tiklandi && dokundu_mu) {
			su_butonu_texti.text = "TETiK";
			su_nesnesi.SetActive (false);
			if (sayac < sayac_ilk) {
				sayac += Time.deltaTime*2;
				depo_orani.text = ((int)sayac) * 50 + " / " + ((int)sayac_ilk) * 50 + "LT";
				su_acik = false;
			} else if (sayac > sayac_ilk - 1) {
				if (su_dolu_sayac == 0) {
					su_tanki_dolu_uyarisi1.SetActive (true);
					StartCoroutine ("su_dolu_1");
					su_dolu_sayac = 1;
				}
				su_acik = false;
			}
		} else {
			su_dolu_sayac = 0;
		}
		if (su_acik) {
			sayac_calistir ();
		}
		if (sayac > 0) {
			su_butonuu.interactable = true;
			su_bitti_sayac = 1;
		}
		// At zero or below, the button is locked, the bar is red and full width, and the empty
		// warning fires once until sayac rises above 0 again.
		if (sayac <= 0) {
			su_acik = false;
			su_butonu_texti.text = "TETiK";
			depo_bitti = true;
			su_bar.color = kirmizi;
			su_nesnesi.SetActive (false);
			su_butonuu.interactable = false;
			if (su_bitti_sayac == 1) {
				su_bitti_uyarisi.SetActive (true);
				StartCoroutine ("su_bitti_");
				su_bitti_sayac = 2;
			}
			su_bar.transform.localScale = new Vector3 (1, 1, 1);
		} else {
			su_bar.transform.localScale = new Vector3 (((sayac / sayac_ilk)), 1, 1);
		}
		// Bands use absolute levels, not fractions of sayac_ilk; a level between bands, such as
		// 104.5, keeps the last color.
		if (sayac >= 105 & sayac <= 140) {
			su_bar.color = mavi1;
		}
		if (sayac >= 70 & sayac <= 104) {
			su_bar.color = mavi2;
		}
		if (sayac >= 35 & sayac <= 69) {
			su_bar.color = mavi3;
		}
		if (sayac >= 15 & sayac <= 34) {
			su_bar.color = mavi4;
		}
		if (sayac >= 1 & sayac <= 14) {
			su_bar.color = kirmizi;
		}
		if (!depo_bitti) {
			su_bar.transform.localScale = new Vector3 (((sayac / sayac_ilk)), 1, 1);
			su_bitti_sayac = 1;
		}
	}

	public void sayac_calistir(){
		// Drains one unit per second at any frame rate; the label truncates, so 12.9 shows 600.
		sayac-=Time.deltaTime;
		depo_orani.text = (((int)sayac) * 50) + " /"+ (((int)sayac_ilk) * 50) + " LT";
	}

	/// <summary>
	/// Sets the label and spray object from su_acik as it is at the call, and does nothing during a
	/// confirmed refill.
	/// </summary>
	public void su_butonu(){
		if (!su_doldur_evet_tiklandi) {
			if (su_acik) {
				su_butonu_texti.text = "TETiK";
				su_nesnesi.SetActive (false);
			} 
			if (!su_acik) {
				su_butonu_texti.text = "EMNiYET";
				su_nesnesi.SetActive (true);
			}
		}
	}

	public void SwitchSu () {
		if (!su_doldur_evet_tiklandi) {
			if (su_acik) {
				su_acik = false; 
			} else {
				su_acik = true;
			}
		}
	}

	public void su_doldur_hayir(){
		doldur_onay.SetActive (false);
		ic_sayac = 1;
		StartCoroutine ("sayac_sifirla");
	}
	IEnumerator sayac_sifirla(){
		yield return new WaitForSeconds (10f);
		ic_sayac = 0;
	}

	/// <summary>
	/// A full tank gets the warning and no refill; otherwise the refill runs in Update while
	/// contact lasts.
	/// </summary>
	public void su_doldur_evet(){
		ic_sayac = 1;
		doldur_onay.SetActive (false);
		hizlidoldur_tik = false;
		su_acik = false;
		if (sayac >= sayac_ilk) {
			if (!hizlidoldur_tik) {
				su_tanki_dolu_uyarisi.SetActive (true);
				StartCoroutine ("su_dolu_");
				hizlidoldur_tik = false;
			} else {
				su_tanki_dolu_uyarisi.SetActive (true);
				StartCoroutine ("su_dolu_");
				hizlidoldur_tik = false;
			}
			su_doldur_evet_tiklandi = false;
		} else {
			su_doldur_evet_tiklandi = true;
		}
	}
	IEnumerator su_bitti_(){
		yield return new WaitForSeconds (4F);
		su_bitti_uyarisi.SetActive (false);
	}

	IEnumerator su_dolu_(){
		yield return new WaitForSeconds(4f);
		su_tanki_dolu_uyarisi.SetActive (false);
	}
	IEnumerator su_dolu_1(){
		yield return new WaitForSeconds (4f);
		su_tanki_dolu_uyarisi1.SetActive (false);
	}
	public void hizlidoldur(){

	}
}
