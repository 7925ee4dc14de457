/*
 * Handles leaving free mode: Update recomputes the score from sm's elapsed time every frame, one
 * point per second and doubled while sayac is 5, and a confirm panel lets the player add it to the
 * stored "puan" and go back to "anamenu" four seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class serbestmod_cikis : MonoBehaviour {
	public GameObject emin_misin_panel;
	public serbestmod sm;
	public Text puan_yaz;
	public int puan_hesap;
	public int mevcut_puan;
	public Text kabul_et_text;
	public Button devam_et_bt;
	// Use this for initialization
	void Start () {
		emin_misin_panel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		mevcut_puan = PlayerPrefs.GetInt("puan");
		if (sm.sayac != 5) {
			// Example: 3 minutes 12.8 s gives (int)192.8 = 192, or 384 with vehicle 5.
			puan_hesap = (int)(sm.saniye + (sm.dakika * 60));
		} else {
			puan_hesap = ((int)(sm.saniye + (sm.dakika * 60))) * 2;
		}
		puan_yaz.text = "EĞER ŞiMDi BiTiRiRSENiZ KAZANACAĞıNıZ PUAN = " + puan_hesap;
	}
	public void serbest_modu_bitir()
	{
		emin_misin_panel.SetActive(true);
	}
	public void devam_et()
	{
		emin_misin_panel.SetActive (false);
	}
	public void kabul_et()
	{
		// The first press turns devam_et_bt off; a second press must not add the points again.
		if (!devam_et_bt.interactable) return;
		kabul_et_text.text = "Puan Ekleniyor...";
		devam_et_bt.interactable = false;
		StartCoroutine("anasayfa_git");
		StartCoroutine("puan_ekle");
		// Saved at once with the score shown at confirmation; the coroutines only change the
		// message and load the menu.
		PlayerPrefs.SetInt("puan",mevcut_puan + puan_hesap);
		
	}
	IEnumerator puan_ekle()
	{
		yield return new WaitForSeconds(2);
		kabul_et_text.text = "Puan Eklendi...";
	}
	IEnumerator anasayfa_git()
	{
		yield return new WaitForSeconds(4);
		kabul_et_text.text = "Yönlendiriliyor...";
		DPLoadScreen.Instance.LoadLevel("anamenu", true, "LoadScreenPressToContinue1");
	}
}
