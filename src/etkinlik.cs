/*
 * Runs a one-day event with two rewards. When the device's local month and day equal etkinlik_ay
 * and etkinlik_gun, Update shows the active panel and enables the first reward button before noon
 * and the second from noon on, each until its PlayerPrefs flag is set. The claim methods set those
 * flags, add two to the stored "gumus" or "altin" count, and show a message that bonus_yoket hides
 * four seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class etkinlik : MonoBehaviour {
	public GameObject etkinlik_panel;
	public string etkinlik_adi;
	public Text etkinlik_text;
	public Text etkinlik_aciklama;
	public GameObject aktif_panel;
	public int etkinlik_gun;
	public int etkinlik_ay;
	public tamekran te;
	public int simdiki_gun;
	public int simdiki_ay;
	public int simdiki_saat;
	public Button birinci_odul_bt;
	public Button ikinci_odul_bt;
	public bool birinci_aldi;
	public bool ikinci_aldi;
	public int mevcut_gumus;
	public int mevcut_altin;
	public Text bonus_yaz;
	public Text ikinci_odul_text;
	public Image birinci_asama_resim;
	public Image ikinci_asama_resim;
	
	// Use this for initialization
	void Start () {
		etkinlik_text.text = etkinlik_adi;
		etkinlik_panel.SetActive(false);
		aktif_panel.SetActive(false);
		bonus_yaz.gameObject.SetActive(false);
		
	}
	
	// Update is called once per frame
	void Update () {
		// Read every frame from local device time, so the buttons follow the change at noon
		// without a restart.
		simdiki_ay = System.DateTime.Now.Month;
		simdiki_gun = System.DateTime.Now.Day;
		simdiki_saat = System.DateTime.Now.Hour;
		mevcut_gumus = PlayerPrefs.GetInt("gumus");
		mevcut_altin = PlayerPrefs.GetInt("altin");
		if (simdiki_ay == etkinlik_ay && simdiki_gun == etkinlik_gun) {
			etkinlik_aciklama.gameObject.SetActive(false);
			aktif_panel.SetActive(true);
			// The second reward is gold only when the first was already claimed; ikinci_al makes
			// the same test when paying out.
			if (PlayerPrefs.GetInt ("birinci_odul") == 1) {
				ikinci_odul_text.text = "2 ALTIN MADALYA";
			} else {
				ikinci_odul_text.text = "2 GÜMÜŞ MADALYA";
			}
			if (PlayerPrefs.GetInt ("birinci_odul") == 1) {
				birinci_asama_resim.color = Color.green;
			}
			if (PlayerPrefs.GetInt ("ikinci_odul") == 1) {
				ikinci_asama_resim.color = Color.green;
			}
			// Example: at 11:59 only the first button can be on, at 12:00 only the second, so
			// claiming both needs visits in both halves of the day.
			if (simdiki_saat >= 0 && simdiki_saat < 12) {
				if (PlayerPrefs.GetInt ("birinci_odul") != 1) {
					birinci_odul_bt.interactable = true;
				} else {
					birinci_odul_bt.interactable = false;
				}
			} else {
				birinci_odul_bt.interactable = false;
			}
			if (simdiki_saat >= 12) {
				if (PlayerPrefs.GetInt ("ikinci_odul") != 1) {
					ikinci_odul_bt.interactable = true;
				} else {
					ikinci_odul_bt.interactable = false;
				}
			} else {
				ikinci_odul_bt.interactable = false;
			}
		}
		// From month 9 on, and on day 31, the description is replaced with a no-event message
		// whatever the event date.
		if (simdiki_ay > 8) {
			etkinlik_aciklama.text = "Etkinlik Tarihi : Yakın dönemde etkinlik görünmüyor.Daha sonra tekrar deneyiniz.";
		}
		if (simdiki_gun > 30) {
			etkinlik_aciklama.text = "Etkinlik Tarihi : Yakın dönemde etkinlik görünmüyor.Daha sonra tekrar deneyiniz.";
		}
	}
	/// <summary>
	/// Uses mevcut_gumus as read in the latest Update, so the stored count becomes that value plus
	/// two.
	/// </summary>
	public void birinci_al()
	{
		birinci_aldi = true;
		bonus_yaz.gameObject.SetActive(true);
		bonus_yaz.text = "Tebrikler! 2 Adet GÜMÜŞ MADALYA Kazandınız.";
		StartCoroutine("bonus_yoket");
		PlayerPrefs.SetInt ("birinci_odul", 1);
		PlayerPrefs.SetInt ("gumus", mevcut_gumus + 2);
	}
	/// <summary>
	/// The flag is saved before the check, but the check reads "birinci_odul", so it does not
	/// affect which medal is paid.
	/// </summary>
	public void ikinci_al()
	{
		ikinci_aldi = true;
		bonus_yaz.gameObject.SetActive(true);
		PlayerPrefs.SetInt ("ikinci_odul", 1);
		if (PlayerPrefs.GetInt ("birinci_odul") == 1) {
			PlayerPrefs.SetInt ("altin", mevcut_altin + 2);
			bonus_yaz.text = "Tebrikler! 2 Adet ALTIN MADALYA Kazandınız.";
			StartCoroutine ("bonus_yoket");
		} else {
			PlayerPrefs.SetInt ("gumus", mevcut_gumus + 2);
			bonus_yaz.text = "Tebrikler! 2 Adet GÜMÜŞ MADALYA Kazandınız.";
			StartCoroutine ("bonus_yoket");
		}
	}
	IEnumerator bonus_yoket()
	{
		yield return new WaitForSeconds(4);
		bonus_yaz.gameObject.SetActive(false);
	}
	/// <summary>
	/// Opens the event panel and asks te to show an ad each time.
	/// </summary>
	public void etkinlik_bt()
	{
		etkinlik_panel.SetActive(true);
		te.reklam_goster();
	}
	public void etkinlik_kapat()
	{
		etkinlik_panel.SetActive(false);
	}

}
