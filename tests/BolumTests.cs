/*
 * Drives several level scripts through scripted time and contacts, then checks what they write to
 * PlayerPrefs, UI texts, panels, the ad count and Time.timeScale. The level-2 tests use Gorev to
 * build a water gauge, fires or a refill point and a success handler, then check the points, the
 * first-win medal and the pause after the result. The level-4 tests use Bolum4 to build three
 * fires and a timer, and Grup to build two vehicle groups; they check the phase switch once the
 * fires are out and the game over when time runs out. The nozzle, announcement and level-7 tests
 * check rotation, sound timing, crowd respawns and the barricade loss.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Mission success, level 4 and level 7.</summary>
public class BolumTests : Sahne
{
	/// <summary>
	/// Builds a success handler tied to the given gauge, with a medal giver set to two bronze; the
	/// first test's bronze count of 2 relies on this.
	/// </summary>
	static gorev_basarili Gorev(su_gosterge sg)
	{
		gorev_basarili gb = Yap<gorev_basarili>();
		gb.sg = sg;
		gb.mov = Yap<madalya_odul_ver>();
		gb.mov.bronz = true;
		gb.mov.kac_tane = 2;
		gb.te = Yap<tamekran>();
		return gb;
	}

	[Fact]
	public void Gorev_basarisi_kalan_sudan_puan_ilk_madalya_reklam_ve_durma()
	{
		// The scene is loaded before anything is built, and the success flag checked at the end
		// carries this scene's name.
		SceneManager.LoadScene("bolum2");
		su_gosterge sg = Yap<su_gosterge>();
		sg.sayac = 140;
		gorev_basarili gb = Gorev(sg);
		ates_sondur ates = Yap<ates_sondur>("ates");
		ates.sg = sg;
		ates.sonme_suresi = 2;
		PlayerPrefs.SetInt("puan", 100);
		int reklam = InterstitialAd.shown;
		Calis(0.1f);
		// The fire is wetted first and the water switched on after; with sonme_suresi 2, success
		// is expected by 2.1 s.
		Temas(ates, "su");
		sg.SwitchSu();
		Calis(2.1f);
		Assert.True(gb.basarili_panel.activeSelf);
		Assert.False(sg.su_acik);
		// 685 points are expected for this run, added to the 100 stored above to give 785.
		Assert.Equal("Kazanılan Puan : 685", gb.puanyaz.text);
		Assert.Equal(785, PlayerPrefs.GetInt("puan"));
		Assert.Equal(2, PlayerPrefs.GetInt("bronz"));
		Assert.Equal(reklam + 1, InterstitialAd.shown);
		// The panel and the ad are expected at once, but the pause to timeScale 0 only after a
		// further delay.
		Calis(1.5f);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, PlayerPrefs.GetInt("bolum2_basarili"));
	}

	[Fact]
	public void Dolum_cezasi_puandan_duser_ve_ikinci_basarida_madalya_yok()
	{
		SceneManager.LoadScene("bolum2");
		// Because bolum2 is already marked as won, this win gives no bronze and the medal object
		// stays hidden.
		PlayerPrefs.SetInt("bolum2_basarili", 1);
		su_gosterge sg = Yap<su_gosterge>();
		sg.sayac = 140;
		temas_kontrol nokta = Yap<temas_kontrol>();
		nokta.sg = sg;
		gorev_basarili gb = Gorev(sg);
		Calis(0.1f);
		// Lowering the tank from 140 to 100 before touching the refill point makes su_doldur_evet
		// a real refill, which is counted in normal_doldur and costs points.
		sg.sayac = 100;
		Temas(nokta, "toma");
		Calis(0.04f);
		sg.su_doldur_evet();
		Calis(1.1f);
		// No ates_sondur exists in this test, so setting the fire count to zero ends the mission
		// directly.
		PlayerPrefs.SetInt("ates_obje_sayisi", 0);
		Calis(0.04f);
		Assert.Equal(1, gb.normal_doldur);
		// 450 is the whole expected score with the one refill included.
		Assert.Equal(450, PlayerPrefs.GetInt("puan"));
		Assert.Equal(0, PlayerPrefs.GetInt("bronz"));
		Assert.False(gb.mov.gameObject.activeSelf);
	}

	/// <summary>
	/// Builds a level-4 starter with three fires sharing one full tank and a timer of sure seconds;
	/// the camera-angle script sits on kod_obje so its enabled state can be checked.
	/// </summary>
	static bolum4_baslangic Bolum4(float sure)
	{
		ates_sondur[] atesler = new ates_sondur[3];
		su_gosterge sg = Yap<su_gosterge>();
		sg.sayac = 140;
		for (int i = 0; i < 3; i++) { atesler[i] = Yap<ates_sondur>("ates"); atesler[i].sg = sg; atesler[i].sonme_suresi = 1; }
		bolum4_baslangic bb = Yap<bolum4_baslangic>();
		bb.sg = sg;
		bb.sayac = sure;
		bb.kod_obje = Yap<kameraacilari>().gameObject;
		bb.ah = Yap<arac_hareket>();
		bb.te = Yap<tamekran>();
		return bb;
	}

	/// <summary>
	/// Gives a vehicle speed 10 and noktalar path points one unit apart on x, with point i at x = i
	/// + 1.
	/// </summary>
	static arac_hareket Grup(arac_hareket ah, int noktalar)
	{
		ah.hiz = 10;
		ah.noktalar = new Transform[noktalar];
		for (int i = 0; i < noktalar; i++) { ah.noktalar[i] = new GameObject("nokta").transform; ah.noktalar[i].position = new Vector3(i + 1, 0, 0); }
		return ah;
	}

	[Fact]
	public void Bolum4_ates_sonunca_arac_safhasi_ve_gruplar_sayaclarinda_durur()
	{
		bolum4_baslangic bb = Bolum4(100);
		bolum4_karakter bk = Yap<bolum4_karakter>();
		bk.bb = bb;
		// The two groups have 12 and 8 points and are expected to end at counters 11 and 7; 11 + 7
		// = 18 is the count shown at the start.
		bk.ah = Grup(bb.ah, 12);
		bk.ah1 = Grup(Yap<arac_hareket>(), 8);
		bk.mudahele_suresi1 = 1;
		Calis(0.1f);
		Assert.False(bb.kod_obje.GetComponent<kameraacilari>().enabled);
		Assert.Equal("18", bk.mudahele_sayisi.text);
		bb.sg.SwitchSu();
		// Every object tagged ates is wetted, so this relies on Bolum4 tagging its three fires
		// that way.
		foreach (GameObject ates in GameObject.FindGameObjectsWithTag("ates")) Temas(ates.transform, "su");
		Calis(1.1f);
		Assert.True(bb.basarili && bb.ah.go);
		// Once the fires are out, the tank is expected back at 140, shown as 7000 LT.
		Assert.Equal(140f, bb.sg.sayac);
		Assert.Equal("7000 LT", bb.sg.depo_orani.text);
		Assert.True(bb.canvas.activeSelf && bb.toma_kamera.activeSelf && bb.minimap_camera.activeSelf);
		Assert.False(bb.ikinci_canvas.activeSelf || bb.baslangic_kamera.activeSelf);
		Assert.True(bb.kod_obje.GetComponent<kameraacilari>().enabled);
		// The timer is expected to stop once the vehicle phase begins.
		float kalan = bb.sayac;
		Calis(2.5f);
		Assert.Equal(kalan, bb.sayac);
		Assert.Equal(11, bk.ah.sayac);
		Assert.False(bk.ah.go);
		// The second group is still at counter 0 after 2.5 s, held back by mudahele_suresi1, and
		// reaches 7 only within the next 1.5 s.
		Assert.Equal(0, bk.ah1.sayac);
		Calis(1.5f);
		Assert.Equal(7, bk.ah1.sayac);
		Assert.Equal(new Vector3(7, 0, 0), bk.ah1.transform.position);
		Assert.Equal(new Vector3(11, 0, 0), bk.ah.transform.position);
	}

	[Fact]
	public void Bolum4_sure_bitince_oyun_biter_bir_reklamla()
	{
		// With the timer at 2 and no fire put out, the game-over panel is expected within 1.1 s
		// and the pause two seconds later, with only one ad.
		bolum4_baslangic bb = Bolum4(2);
		int reklam = InterstitialAd.shown;
		Calis(1.1f);
		Assert.True(bb.oyun_bitti_panel.activeSelf);
		Assert.True(bb.sure_bittimi);
		Assert.False(bb.ah.go);
		Calis(2);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(reklam + 1, InterstitialAd.shown);
	}

	[Fact]
	public void Nozul_bolgelere_gore_doner_ve_oncesinde_basili_dugmeyle()
	{
		panzer_nozzle pn = Yap<panzer_nozzle>();
		pn.bb = Yap<bolum4_baslangic>();
		// The starter is disabled, so the nozzle sees only its basarili flag.
		pn.bb.enabled = false;
		pn.ssk = Yap<sag_sol_kontrol>();
		pn.nozzle_sag1 = Yap<UIKontrol1>();
		pn.nozzle_sol1 = Yap<UIKontrol1>();
		Calis(0.02f);
		pn.nozzle_sag1.OnPointerDown(null);
		pn.nozzle_sol1.OnPointerDown(null);
		// Held together for 0.5 s, the two buttons leave the nozzle at 50 degrees; with only
		// nozzle_sol1 held for the next 0.2 s it falls to 30, which is 100 degrees a second.
		Calis(0.5f);
		Assert.Equal(50, pn.rot.eulerAngles.y, 1);
		pn.nozzle_sag1.OnPointerUp(null);
		Calis(0.2f);
		pn.nozzle_sol1.OnPointerUp(null);
		Calis(0.2f);
		Assert.Equal(30, pn.rot.eulerAngles.y, 1);

		// Once basarili is set, the trigger names set fixed angles instead: 270, 90, and 0 with
		// the water cut.
		pn.bb.basarili = true;
		Temas(pn.ssk, "saga_sik");
		Calis(0.04f);
		Assert.Equal(270, pn.rot.eulerAngles.y, 1);
		Assert.True(pn.su_nesnesi.activeSelf);
		Temas(pn.ssk, "sola_sik");
		Calis(0.04f);
		Assert.Equal(90, pn.rot.eulerAngles.y, 1);
		Temas(pn.ssk, "su_kes");
		Calis(0.04f);
		Assert.Equal(0, pn.rot.eulerAngles.y, 1);
		Assert.False(pn.su_nesnesi.activeSelf);
	}

	[Fact]
	public void Bolum4_anonsu_max_sureden_sonra_her_min_surede()
	{
		// With max_sure 2 and min_sure 3, the first one-shot falls between 4.9 and 5.1 s (2 + 3)
		// and the second between 7.9 and 8.2 s, three seconds later.
		SceneManager.LoadScene("bolum4");
		bolum4_ses_script s = Yap<bolum4_ses_script>();
		s.max_sure = 2;
		s.min_sure = 3;
		Calis(4.9f);
		AudioSource ses = s.GetComponent<AudioSource>();
		Assert.Empty(ses.oneShots);
		Calis(0.2f);
		Assert.Single(ses.oneShots);
		Calis(2.8f);
		Assert.Single(ses.oneShots);
		Calis(0.3f);
		Assert.Equal(2, ses.oneShots.Count);
	}

	[Fact]
	public void Bolum7_giris_atesler_kalabaliklar_ve_barikat()
	{
		su_gosterge sg = Yap<su_gosterge>();
		sg.sayac = 140;
		bolum7_kontrol b7 = Yap<bolum7_kontrol>();
		b7.bdk = Yap<bolum3_dokunma_kontrol>();
		b7.te = Yap<tamekran>();
		b7.zaman = 3;
		b7.ates_zaman = 5;
		ates_sondur[] kalabalik = new ates_sondur[4];
		// Four crowds share the tank, and each needs 15 s of water contact to disperse.
		for (int i = 0; i < 4; i++) { kalabalik[i] = Yap<ates_sondur>(); kalabalik[i].sg = sg; kalabalik[i].sonme_suresi = 15; }
		b7.crowd25 = kalabalik[0];
		b7.crowd36 = kalabalik[1];
		b7.crowd18 = kalabalik[2];
		b7.crowd23 = kalabalik[3];
		bolum7_ses ses = Yap<bolum7_ses>();
		AudioSource kaynak = ses.gameObject.AddComponent<AudioSource>();
		ses.ses1_sure = 1;
		ses.ses2_sure = 3;
		Calis(0.1f);
		Assert.True(b7.giris_canvas.activeSelf && b7.giris_kamerası.activeSelf);
		Assert.False(b7.ana_canvas.activeSelf || b7.ates_objeleri.activeSelf);
		Calis(1);
		Assert.Equal(new[] { ses.ses1 }, kaynak.oneShots);
		Calis(1.1f);
		Assert.True(b7.ana_canvas.activeSelf && b7.ana_kamera.activeSelf && b7.minimap_camera.activeSelf);
		Assert.False(b7.giris_canvas.activeSelf || b7.giris_kamerası.activeSelf);
		Assert.False(b7.ates_objeleri.activeSelf);
		Calis(2);
		Assert.True(b7.ates_objeleri.activeSelf && b7.sondurme_objeleri.activeSelf);
		Assert.Equal(new[] { ses.ses1, ses.ses2 }, kaynak.oneShots);

		sg.SwitchSu();
		Temas(kalabalik[0], "su");
		// The counter reaches 1 by 14.1 s; the crowd is hidden by 15.1 s and returns by 19.1 s
		// with its timer back at 15 and its contact flag cleared.
		Calis(14.1f);
		Assert.Equal(1, b7.sayac);
		Calis(1);
		Assert.False(kalabalik[0].gameObject.activeSelf);
		Assert.Equal(1, b7.sayac);
		Calis(4);
		Assert.True(kalabalik[0].gameObject.activeSelf);
		Assert.Equal(15, kalabalik[0].sonme_suresi);
		Assert.False(kalabalik[0].temas_gerceklesti);
		// Three more rounds wet all four crowds, twelve dispersals in all, with the tank refilled
		// each round, yet the counter is expected at 10 rather than 13.
		for (int tur = 0; tur < 3; tur++)
		{
			sg.sayac = 140;
			foreach (ates_sondur k in kalabalik) { Temas(k, "su"); Calis(1); }
			Calis(20);
		}
		Assert.Equal(10, b7.sayac);

		int reklam = InterstitialAd.shown;
		// Touching the barricade ends the game with exactly one ad, still only one after the pause
		// two seconds later.
		Temas(b7.bdk, "toma");
		Calis(0.1f);
		Assert.True(b7.oyun_bitti_panel.activeSelf);
		Assert.Equal(reklam + 1, InterstitialAd.shown);
		Calis(2);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(reklam + 1, InterstitialAd.shown);
	}
}
