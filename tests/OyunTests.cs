/*
 * Runs free drive, the escort mission, the water tank, the refill point and fires through scripted
 * time and contacts. Serbest builds free drive with a driving script on each of five vehicles, two
 * cannons and a minimap aimed at the TOMA. Koruma builds a protected vehicle with its health, an
 * area check, one gold medal and a disabled free-drive object, and Tank builds a gauge with a set
 * amount. The tests check which vehicle is driven, weapon states, health, enemy and fire counts,
 * tank text, ads and Time.timeScale.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>Free drive, enemies and the protected vehicle, the water tank, fires and crowds.</summary>
public class OyunTests : Sahne
{
	static serbestmod Serbest()
	{
		serbestmod sm = Yap<serbestmod>();
		sm.sg = Yap<su_gosterge>();
		sm.sg.sayac = 140;
		foreach (GameObject arac in new[] { sm.toma, sm.panzer, sm.zpt, sm.sultan, sm.ejder }) arac.AddComponent<CarUserControl>();
		sm.akrep_rot.AddComponent<CannonBehavior1>();
		sm.ejder_rot.AddComponent<CannonBehavior1>();
		sm.mcs = sm.minimap_camera.AddComponent<miniCameraScript>();
		sm.mcs.MiniMapTarget = sm.toma.transform;
		return sm;
	}

	/// <summary>
	/// A vehicle counts as driven when its CarUserControl is enabled.
	/// </summary>
	static bool Surulen(GameObject arac) { return arac.GetComponent<CarUserControl>().enabled; }

	[Fact]
	public void Serbest_surus_arac_secimi_silahlar_sure_ve_cikis()
	{
		serbestmod sm = Serbest();
		serbestmod_cikis cikis = Yap<serbestmod_cikis>();
		cikis.sm = sm;
		sm.gaz_sayaci = 2;
		sm.minimap_camera.transform.position = new Vector3(0, 50, 0);
		sm.panzer.transform.position = new Vector3(10, 0, 20);
		PlayerPrefs.SetInt("puan", 10);
		Calis(0.1f);
		Assert.Equal("TOMA", sm.arac_adi.text);
		Assert.Equal(140f, sm.sg.sayac);
		// Stepping down from TOMA wraps to EJDER YALÇIN, and three steps up from there reach
		// PANZER.
		sm.sayac_dusur();
		Calis(0.04f);
		Assert.Equal("EJDER YALÇIN", sm.arac_adi.text);
		Assert.Equal("ejder_back", sm.ana_kamera.state);
		sm.sayac_arttir();
		sm.sayac_arttir();
		sm.sayac_arttir();
		Calis(1);
		Assert.Equal("PANZER", sm.arac_adi.text);
		Assert.Equal("5 TON SU KAPASiTESi", sm.arac_bilgisi.text);
		// The panzer's tank is 100, which is 5 tons at the 50 litres per unit implied by 140 =
		// 7000 LT.
		Assert.Equal(100f, sm.sg.sayac);
		Assert.True(Surulen(sm.panzer));
		Assert.False(Surulen(sm.toma) || Surulen(sm.zpt) || Surulen(sm.sultan) || Surulen(sm.ejder));
		Assert.Equal(0f, sm.saniye);

		sm.arac_sec();
		Calis(2.1f);
		Assert.True(sm.panzer_kamera.activeSelf);
		Assert.False(sm.toma_kamera.activeSelf);
		// The minimap moves over the panzer at (10, 20) and keeps its height of 50.
		Assert.Equal(new Vector3(10, 50, 20), sm.minimap_camera.transform.position);
		// Elapsed time shows as minutes : seconds, so 0 : 2 after about two seconds.
		Assert.Equal("0 : 2", sm.zamanyazisi.text);
		sm.cakar_butonuna_at();
		Calis(0.02f);
		Assert.True(sm.panzer_cakar_nesne.activeSelf);
		Assert.Same(sm.cakar_aktif, sm.cakar_bt.image.overrideSprite);

		AudioSource ses = sm.GetComponent<AudioSource>();
		// The machine gun toggles: the first call loops its clip and shows DURDUR, the second
		// stops it.
		sm.mermi_atis();
		Assert.True(ses.isPlaying && ses.loop);
		Assert.Same(sm.makineli_tufek_sesi, ses.clip);
		Assert.Equal("DURDUR", sm.mermi_text.text);
		sm.mermi_atis();
		Assert.False(ses.isPlaying);
		Assert.Equal("MERMi SıK", sm.mermi_text.text);

		// With gaz_sayaci 2, each throw locks the button for about a second; after the second
		// throw it stays locked, and two one-shots have played.
		sm.gaz_atis();
		Assert.False(sm.gaz_at_button.interactable);
		Calis(1.1f);
		Assert.True(sm.gaz_at_button.interactable);
		sm.gaz_atis();
		Calis(2);
		Assert.False(sm.gaz_at_button.interactable);
		Assert.Equal(2, ses.oneShots.Count);

		Calis(0.06f);
		// Leaving pays 5 points once and a second kabul_et adds nothing; no scene is loaded until
		// about 4 s, then the load screen, then anamenu after a key.
		cikis.kabul_et();
		int puan = PlayerPrefs.GetInt("puan");
		Assert.Equal(10 + 5, puan);
		Calis(0.02f);
		cikis.kabul_et();
		Assert.Equal(puan, PlayerPrefs.GetInt("puan"));
		Calis(3.9f);
		Assert.Null(Sahnede);
		Calis(0.2f);
		Assert.Equal("LoadScreenPressToContinue1", Sahnede);
		Calis(1);
		Tus();
		Calis(0.1f);
		Assert.Equal("anamenu", Sahnede);
	}

	[Fact]
	public void Serbest_surus_ejderde_puan_iki_kat_ve_tanker_140()
	{
		serbestmod sm = Serbest();
		serbestmod_cikis cikis = Yap<serbestmod_cikis>();
		cikis.sm = sm;
		Calis(0.02f);
		// Two steps up and two steps down return to TOMA with its 140 tank, and an arac_sec right
		// after a net-zero change still leaves TOMA driven.
		sm.sayac_arttir();
		sm.sayac_arttir();
		Calis(0.1f);
		sm.sayac_dusur();
		sm.sayac_dusur();
		Calis(0.1f);
		Assert.Equal(140f, sm.sg.sayac);
		Assert.True(Surulen(sm.toma));
		sm.sayac_arttir();
		Calis(0.1f);
		sm.sayac_dusur();
		sm.arac_sec();
		Calis(0.1f);
		Assert.True(Surulen(sm.toma));
		Assert.False(Surulen(sm.zpt) || Surulen(sm.panzer) || Surulen(sm.sultan) || Surulen(sm.ejder));
		sm.sayac_dusur();
		sm.arac_sec();
		Calis(2.1f);
		Assert.True(sm.ejder_kamera.activeSelf);
		// After about 2.1 s in the EJDER YALÇIN, puan_hesap is expected at 4.
		Assert.Equal(4, cikis.puan_hesap);
	}

	static (serbestmod, akrep_cani, alan_kontrol) Koruma(float can)
	{
		serbestmod sm = Yap<serbestmod>();
		// The free-drive object is disabled; the enemy test only sets its mermi_basildi flag.
		sm.enabled = false;
		akrep_cani ak = Yap<akrep_cani>();
		ak.sm = sm;
		ak.can = can;
		ak.ak = Yap<alan_kontrol>();
		ak.mov = Yap<madalya_odul_ver>();
		ak.mov.altin = true;
		ak.mov.kac_tane = 1;
		ak.te = Yap<tamekran>();
		return (sm, ak, ak.ak);
	}

	[Fact]
	public void Dusmanlar_duser_ve_korunan_arac_kazanir()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("bolum8");
		terorist_kontrol t1 = Yap<terorist_kontrol>("terorist"), t2 = Yap<terorist_kontrol>("terorist");
		t1.olme_suresi = 1;
		t2.olme_suresi = 0.02f;
		var (sm, ak, alan) = Koruma(60);
		t1.sm = t2.sm = sm;
		PlayerPrefs.SetInt("puan", 100);
		int reklam = InterstitialAd.shown;
		Calis(0.1f);
		// Each enemy tagged terorist adds to terorist_obje_sayisi, giving 2 here.
		Assert.Equal(2, PlayerPrefs.GetInt("terorist_obje_sayisi"));

		Temas(alan, "akrep");
		// About 30 s in the area take health from 60 to 30, shown as 50 % and a fill of about 0.5.
		Calis(29.9f);
		Temas(alan, "akrep", "OnTriggerExit");
		Calis(1);
		Assert.Equal("50  %", ak.can_oran.text);
		Assert.InRange(ak.can_resim.fillAmount, 0.5f, 0.51f);

		// In range alone the enemy does not fall; once mermi_basildi is set, t2 (olme_suresi 0.02)
		// drops within 0.02 s, tipped to 270 degrees on x.
		Temas(t2, "ates_menzil");
		Calis(2);
		Assert.Equal(2, PlayerPrefs.GetInt("terorist_obje_sayisi"));
		sm.mermi_basildi = true;
		Calis(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt("terorist_obje_sayisi"));
		Assert.Equal(270, t2.transform.eulerAngles.x, 3);
		// Touching the fallen t2 does not win; touching t1 twice brings the count to 0 and the
		// win, with 100 + 250 = 350 points, one gold and bolum8_basarili set.
		Temas(t2, "ejder");
		Assert.False(ak.basarili_panel.activeSelf);
		Temas(t1, "ejder");
		Temas(t1, "ejder");
		Calis(0.2f);
		Assert.Equal(0, PlayerPrefs.GetInt("terorist_obje_sayisi"));
		Assert.True(ak.basarili_panel.activeSelf);
		Assert.Equal(250, ak.puan);
		Assert.Equal(350, PlayerPrefs.GetInt("puan"));
		Assert.Equal(1, PlayerPrefs.GetInt("altin"));
		Assert.Equal(1, PlayerPrefs.GetInt("bolum8_basarili"));
		Assert.Equal(reklam + 1, InterstitialAd.shown);
		// The pause comes two seconds after the win, not with it.
		Assert.Equal(1, Time.timeScale);
		Calis(2);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Bolum8_ikinci_galibiyette_madalya_yok()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene("bolum8");
		// A level already won gives no gold, and with no enemies built the win comes at once.
		PlayerPrefs.SetInt("bolum8_basarili", 1);
		var (sm, ak, alan) = Koruma(60);
		Calis(0.1f);
		Assert.True(ak.basarili_panel.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("altin"));
	}

	[Fact]
	public void Korunan_aracin_cani_biterse_kayip_ve_sesler_durur()
	{
		terorist_kontrol t = Yap<terorist_kontrol>("terorist");
		// Health 1 runs out within about 1.2 s in the area; the loss stops other playing
		// AudioSources and shows exactly one ad.
		var (sm, ak, alan) = Koruma(1);
		t.sm = sm;
		t.olme_suresi = 5;
		AudioSource muzik = new GameObject("muzik").AddComponent<AudioSource>();
		muzik.Play();
		int reklam = InterstitialAd.shown;
		Calis(0.1f);
		Temas(alan, "akrep");
		Calis(1.2f);
		Assert.True(ak.basarisiz_panel.activeSelf);
		Assert.False(ak.basarili_panel.activeSelf);
		Assert.False(muzik.isPlaying);
		Assert.Equal(reklam + 1, InterstitialAd.shown);
		Calis(2);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(reklam + 1, InterstitialAd.shown);
	}

	static su_gosterge Tank(float sayac)
	{
		su_gosterge sg = Yap<su_gosterge>();
		sg.sayac = sayac;
		return sg;
	}

	[Fact]
	public void Tetikle_su_akar_depo_azalir_ve_bitince_kilitlenir()
	{
		su_gosterge sg = Tank(140);
		Calis(0.1f);
		Assert.Equal("7000 LT", sg.depo_orani.text);
		sg.su_butonu();
		sg.SwitchSu();
		Assert.True(sg.su_nesnesi.activeSelf);
		Assert.Equal("EMNiYET", sg.su_butonu_texti.text);
		Calis(2.1f);
		// 7000 LT is 140 × 50; after about two seconds of water the text reads 137 × 50 = 6850.
		Assert.Equal("6850 /7000 LT", sg.depo_orani.text);
		Assert.InRange(sg.su_bar.transform.localScale.x, 0.98f, 0.99f);

		// At 1 unit the tank empties within 1.1 s: the button locks, the water hides, and the
		// warning shows for about 4 s and does not return.
		sg.sayac = 1;
		Calis(1.1f);
		Assert.False(sg.su_butonuu.interactable);
		Assert.False(sg.su_nesnesi.activeSelf);
		Assert.True(sg.su_bitti_uyarisi.activeSelf);
		Calis(4);
		Assert.False(sg.su_bitti_uyarisi.activeSelf);
		Calis(4);
		Assert.False(sg.su_bitti_uyarisi.activeSelf);
	}

	[Fact]
	public void Dolum_noktasinda_sorar_doldurur_ve_ayrilinca_durur()
	{
		// A tank made at 10 holds 10 × 50 = 500 LT.
		su_gosterge sg = Tank(10);
		temas_kontrol nokta = Yap<temas_kontrol>();
		nokta.sg = sg;
		Calis(0.1f);
		sg.sayac = 4;
		Temas(nokta, "toma");
		Calis(0.04f);
		Assert.True(sg.doldur_onay.activeSelf);
		// Refusing hides the prompt, which comes back between 9.8 and 10.1 s later while the TOMA
		// is still at the point.
		sg.su_doldur_hayir();
		Calis(9.8f);
		Assert.False(sg.doldur_onay.activeSelf);
		Calis(0.3f);
		Assert.True(sg.doldur_onay.activeSelf);
		sg.su_doldur_evet();
		Calis(1.1f);
		// Refilling adds about 2 units a second, from 4 to about 6.2 in 1.1 s, shown as 300 /
		// 500LT, and stops at 10 with the full warning.
		Assert.InRange(sg.sayac, 6.1f, 6.3f);
		Assert.Equal("300 / 500LT", sg.depo_orani.text);
		Calis(2.1f);
		Assert.True(sg.sayac >= 10);
		Assert.True(sg.su_tanki_dolu_uyarisi1.activeSelf);

		// Asking to refill a full tank only shows the other full warning and leaves
		// su_doldur_evet_tiklandi false.
		sg.su_doldur_evet();
		Assert.True(sg.su_tanki_dolu_uyarisi.activeSelf);
		Assert.False(sg.su_doldur_evet_tiklandi);
		sg.sayac = 4;
		sg.su_doldur_evet();
		Calis(0.5f);
		// Leaving the point halts the refill at once and hides the prompt.
		Temas(nokta, "toma", "OnTriggerExit");
		float kalan = sg.sayac;
		Calis(1);
		Assert.Equal(kalan, sg.sayac);
		Assert.False(sg.doldur_onay.activeSelf);
	}

	[Fact]
	public void Ates_yalniz_su_acikken_ve_temasta_soner()
	{
		su_gosterge sg = Tank(140);
		ates_sondur a1 = Yap<ates_sondur>("ates"), a2 = Yap<ates_sondur>("ates");
		a1.sg = a2.sg = sg;
		a1.sonme_suresi = a2.sonme_suresi = 2;
		Calis(0.1f);
		Assert.Equal(2, PlayerPrefs.GetInt("ates_obje_sayisi"));
		// Contact with the water off does nothing; switching the water on during contact gives 1 s
		// of progress before a1 leaves.
		Temas(a1, "su");
		Calis(3);
		sg.SwitchSu();
		Calis(1);
		Temas(a1, "su", "OnTriggerExit");
		Calis(3);
		Assert.True(a1.gameObject.activeSelf && a2.gameObject.activeSelf);
		// Progress is kept across leaving: 1 + 1.1 s exceeds sonme_suresi 2, so a1 goes out while
		// a2 stays.
		Temas(a1, "su");
		Calis(1.1f);
		Assert.False(a1.gameObject.activeSelf);
		Assert.True(a2.gameObject.activeSelf);
		Calis(1);
		// The shared fire count falls from 2 to 1, and a2 reads the same value.
		Assert.Equal(1, PlayerPrefs.GetInt("ates_obje_sayisi"));
		Assert.Equal(1, a2.ates_obje_sayisi);
	}
}
