/*
 * Drives single scene components through the Sahne helpers: each test builds its component with
 * Yap, advances simulated time with Calis, sends trigger messages with Temas, then asserts on
 * object activity, sprites, audio sources, PlayerPrefs and the static state of the OneSignal, Play
 * Games and interstitial ad types. Saved prefs and those static counters persist between steps and
 * instances, which several tests use to check that a later instance reads what an earlier one
 * wrote. The base constructor resets the engine before each test, and the assembly attribute keeps
 * tests from running in parallel over this shared state.
 */
using System.Collections;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using GooglePlayGames;
using UnityEngine;
using Xunit;

/// <summary>Cameras, controls, sirens, doors, briefing, scene helpers, push, Play Games and ads.</summary>
public class SahneTests : Sahne
{
	[Fact]
	public void Kamera_gorunumleri_dolasir_ve_tv_paneli_operatorde()
	{
		kameraacilari k = Yap<kameraacilari>();
		GameObject[] kameralar = { k.disgörünüskamera, k.soforkamera, k.operetorkamera, k.kabinkamera };
		Calis(0.02f);
		// Five steps over four cameras: only camera adim % 4 is active, so the fifth step checks
		// the wrap back to index 0, and only step 2 (operator camera) shows the TV panel button.
		for (int adim = 0; adim < 5; adim++)
		{
			for (int i = 0; i < 4; i++) Assert.Equal(i == adim % 4, kameralar[i].activeSelf);
			Assert.Equal(adim == 2, k.tv_panel_button.activeSelf);
			if (adim == 2)
			{
				k.tv_panel_butona_at();
				Calis(0.02f);
				Assert.True(k.tv_panel.activeSelf);
				Assert.Equal("TAM EKRANDAN ÇıK", k.tv_panel_button_text.text);
				k.butonaat();
				Calis(0.02f);
				Assert.False(k.tv_panel.activeSelf);
				// The second panel press happens with sayac forced to 3; the checks after the loop
				// require the panel closed and the label back to TAM EKRAN.
				k.sayac = 3;
				k.tv_panel_butona_at();
			}
			k.butonaat();
			Calis(0.02f);
		}
		Assert.False(k.tv_panel.activeSelf);
		Assert.Equal("TAM EKRAN", k.tv_panel_button_text.text);
	}

	[Fact]
	public void Kontrol_semasi_kayittan_gelir_ve_dugmeyle_degisir()
	{
		kontroldegistir k = Yap<kontroldegistir>();
		Calis(0.02f);
		Assert.True(k.butonobje.activeSelf);
		Assert.Same(k.butonlar, k.kontrol_button.image.overrideSprite);
		// The first instance starts on buttons because no choice is saved yet; degistir writes
		// direksiyonacik = 1.
		k.degistir();
		Calis(0.02f);
		Assert.True(k.direksiyonobje.activeSelf);
		Assert.False(k.butonobje.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("direksiyonacik"));

		// A fresh instance reads the saved choice and starts with sayac 1 and the wheel sprite.
		kontroldegistir k2 = Yap<kontroldegistir>();
		Calis(0.02f);
		Assert.Equal(1, k2.sayac);
		Assert.Same(k2.direksiyon, k2.kontrol_button.image.overrideSprite);
	}

	[Fact]
	public void Cakar_ve_sirenler()
	{
		cakar_lamba l = Yap<cakar_lamba>();
		cakar_ses c = Yap<cakar_ses>();
		sesicin s = Yap<sesicin>();
		Calis(0.02f);
		Assert.False(l.cakar_nesne.activeSelf);
		l.cakar_butonuna_at();
		Calis(0.02f);
		Assert.True(l.cakar_nesne.activeSelf);
		Assert.Same(l.cakar_aktif, l.cakar_bt.image.overrideSprite);
		l.cakar_butonuna_at();
		Calis(0.02f);
		Assert.Same(l.cakar_pasif, l.cakar_bt.image.overrideSprite);

		// Both sirens are started in the same frame; the result is a single AudioSource whose
		// one-shots hold only cakar2.
		c.cakar1_cal();
		c.cakar2_cal();
		Calis(0.02f);
		AudioSource yeni = Assert.Single(c.gameObject.GetComponents<AudioSource>());
		Assert.Equal(new[] { c.cakar2 }, yeni.oneShots);

		AudioSource kaynak = s.GetComponent<AudioSource>();
		Assert.Same(s.bosses, kaynak.clip);
		// Starting from bosses, each press moves through ambulans, ambulans1, bosses and back to
		// ambulans, every time looping and playing.
		AudioClip[] sira = { s.ambulans, s.ambulans1, s.bosses, s.ambulans };
		foreach (AudioClip beklenen in sira)
		{
			s.ses_butonu();
			Calis(0.02f);
			Assert.Same(beklenen, kaynak.clip);
			Assert.True(kaynak.isPlaying && kaynak.loop);
		}
		// Five counted plays against the loop's four presses.
		Assert.Equal(5, kaynak.plays);
	}

	[Fact]
	public void Kapilar_yalniz_tomaya_acilir_ve_kapanir()
	{
		Doors d = Yap<Doors>();
		// Yap fills only fields, so the Animator the doors use is added by hand.
		Animator animator = d.gameObject.AddComponent<Animator>();
		Calis(0.02f);
		// A non-toma tag records no triggers; toma enter then exit must give Open then Close in
		// that order.
		Temas(d, "sivil");
		Temas(d, "sivil", "OnTriggerExit");
		Assert.Empty(animator.triggers);
		Temas(d, "toma");
		Temas(d, "toma", "OnTriggerExit");
		Assert.Equal(new[] { "Open", "Close" }, animator.triggers);
	}

	[Fact]
	public void Model_kapilar_acilis_ve_kapanis_modeline_gecer_sonra_kapali_doner()
	{
		kapianimasyon k = Yap<kapianimasyon>();
		Calis(0.02f);
		Temas(k, "kapi3");
		Assert.True(k.kapi3anim.activeSelf);
		Assert.False(k.kapi3norm.activeSelf || k.kapi1anim.activeSelf);
		Temas(k, "kapi31", "OnTriggerExit");
		Assert.True(k.kapi3anim1.activeSelf);
		// The normal model is still off at 2.9 s after the exit and back by 3.1 s, so the return
		// falls inside that window.
		Calis(2.9f);
		Assert.False(k.kapi3norm.activeSelf);
		Calis(0.2f);
		Assert.True(k.kapi3norm.activeSelf);
		Assert.False(k.kapi3anim.activeSelf || k.kapi3anim1.activeSelf);
	}

	[Fact]
	public void Gorev_bilgisi_bolume_gore_ve_ipucu_degisir()
	{
		PlayerPrefs.SetInt("bolum_no", 3);
		ipucu i = Yap<ipucu>();
		Calis(0.02f);
		Assert.StartsWith("DÖHP BiNASI", i.görev_bilgisi.text);
		// A fixed seed makes the tip sequence repeatable; five 4-second steps must show at least
		// two different tips.
		Random.InitState(1);
		HashSet<string> ipuclari = new HashSet<string>();
		for (int t = 0; t < 5; t++) { Calis(4); ipuclari.Add(i.ipucutext.text); }
		Assert.True(ipuclari.Count > 1);
		Assert.All(ipuclari, ipucu => Assert.StartsWith("iPUCU", ipucu));
		// Level 0 gives the free-mode text.
		PlayerPrefs.SetInt("bolum_no", 0);
		ipucu serbest = Yap<ipucu>();
		Calis(0.02f);
		Assert.StartsWith("SERBEST MODDA", serbest.görev_bilgisi.text);
	}

	[Fact]
	public void Sahne_yardimcilari()
	{
		Yap<kalite>();
		mause m = Yap<mause>();
		Light isik = new GameObject("isik").AddComponent<Light>();
		Yap<isik_sondur>();
		ZenraVel.Rotate r = Yap<ZenraVel.Rotate>();
		r.x = 0;
		r.y = 0;
		r.z = 10;
		sayac_canvas s = Yap<sayac_canvas>();
		// Counter starts at 2.5: after 1 s it reads "1" with the canvas hidden; after 2.6 s in all
		// it has deactivated itself and shown canvas and minimap.
		s.sayac = 2.5f;
		Calis(1);
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal(15f, QualitySettings.shadowDistance);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Same(m.cursorTexture, Cursor.texture);
		Assert.Equal(0, isik.intensity);
		// z = 10 with one second run gives 10 degrees, so the rate is per second.
		Assert.Equal(10, r.transform.eulerAngles.z, 2);
		Assert.Equal(0, r.transform.eulerAngles.y, 2);
		Assert.Equal("1", s.sayac_text.text);
		Assert.False(s.canvas.activeSelf);
		Calis(1.6f);
		Assert.False(s.gameObject.activeSelf);
		Assert.True(s.canvas.activeSelf && s.minimap.activeSelf);
	}

	[Fact]
	public void Gercek_zamanla_bekleme_zaman_durunca_da_biter()
	{
		bool bitti = false;
		IEnumerator Bekle() { yield return CoroutineUtilities.WaitForRealTime(1); bitti = true; }
		// Scaled time is frozen, yet the one-second real-time wait must end between 0.9 and 1.1 s
		// of run time.
		Time.timeScale = 0;
		Yap<kalite>().StartCoroutine(Bekle());
		Calis(0.9f);
		Assert.False(bitti);
		Calis(0.2f);
		Assert.True(bitti);
	}

	[Fact]
	public void Bildirimler_baslar()
	{
		// Set to InAppAlert first so the check below proves the component changed it to
		// Notification.
		OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.InAppAlert;
		Yap<onlinebildirim>();
		Calis(0.02f);
		Assert.Equal("YOUR_ONESIGNAL_APP_ID", OneSignal.appId);
		Assert.NotNull(OneSignal.notificationOpened);
		Assert.Equal(OneSignal.OSInFocusDisplayOption.Notification, OneSignal.inFocusDisplayType);
	}

	[Fact]
	public void Play_oyunlarina_skorlar_ve_esigi_gecen_basarilar_gider()
	{
		PlayerPrefs.SetInt("puan", 20000);
		PlayerPrefs.SetInt("rusvet", 3);
		PlayerPrefs.SetInt("altin", 1);
		PlayerPrefs.SetInt("gumus", 2);
		PlayerPrefs.SetInt("bronz", 9);
		Yap<google_play>();
		Calis(0.02f);
		PlayGamesPlatform p = PlayGamesPlatform.Instance;
		Assert.Same(p, Social.Active);
		Assert.True(p.localUser.authenticated);
		Assert.Equal(20000, p.scores["YOUR_LEADERBOARD_PUAN_ID"]);
		Assert.Equal(3, p.scores["YOUR_LEADERBOARD_RUSVET_ID"]);
		// Medal total is altin + gumus + bronz = 1 + 2 + 9 = 12.
		Assert.Equal(12, p.scores["YOUR_LEADERBOARD_MADALYA_ID"]);
		Assert.Equal(new[] { "YOUR_ACHIEVEMENT_PUAN_20000_ID" }, p.progress.Keys);
		// With bronz at 9 only the score achievement is sent; raising it to 10 and running one
		// frame adds the bronze one at 100, so the prefs are checked again after start.
		PlayerPrefs.SetInt("bronz", 10);
		Calis(0.02f);
		Assert.Equal(100, p.progress["YOUR_ACHIEVEMENT_BRONZ_ID"]);
		Assert.Equal(2, p.progress.Count);
	}

	[Fact]
	public void Tam_ekran_reklam_yuklenince_gosterilir_yuklenemezse_yazilir()
	{
		tamekran te = Yap<tamekran>();
		Calis(0.02f);
		// The shown counter is static, so the test compares against its value before the calls.
		int gosterilen = InterstitialAd.shown;
		te.reklam_goster();
		te.reklam_goster();
		Assert.Equal(gosterilen + 2, InterstitialAd.shown);

		// The next load fails, so the new instance shows nothing and the error text must reach the
		// log.
		InterstitialAd.failNextLoad = "No fill";
		tamekran bos = Yap<tamekran>();
		Calis(0.02f);
		bos.reklam_goster();
		Assert.Equal(gosterilen + 2, InterstitialAd.shown);
		Assert.Contains(Debug.logs, satir => satir.Contains("No fill"));
	}
}
