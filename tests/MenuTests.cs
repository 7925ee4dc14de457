/*
 * Covers four menu scripts by building them on test objects, calling their methods or Tus, and
 * checking panels, PlayerPrefs and the loaded scene. The tutorial test walks thirteen panels and
 * the fire and refill steps with their bronze reward. The counters test checks the counting
 * display and one ad per opening. The event tests put the event date today or tomorrow, and the
 * market test switches the four shop panels.
 */
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>The tutorial, the counters panel, the daily event and the market panels.</summary>
public class MenuTests : Sahne
{
	[Fact]
	public void Egitim_panelleri_yangin_ve_dolum_odulu()
	{
		su_gosterge sg = Yap<su_gosterge>();
		sg.sayac = 140;
		ates_sondur ates = Yap<ates_sondur>("ates");
		ates.sg = sg;
		ates.sonme_suresi = 1;
		temas_kontrol dolum = Yap<temas_kontrol>();
		dolum.sg = sg;
		demo_bolum d = Yap<demo_bolum>();
		d.ates = ates;
		d.sg = sg;
		d.paneller = new GameObject[13];
		// Only panel 0 starts active; Tus moves through panels 1 to 10, and the eleventh press
		// hides panel 10.
		for (int i = 0; i < 13; i++) { d.paneller[i] = new GameObject("panel" + i); d.paneller[i].SetActive(i == 0); }
		PlayerPrefs.SetInt("bronz", 2);
		Calis(0.1f);
		for (int i = 1; i <= 10; i++)
		{
			Tus();
			Assert.True(d.paneller[i].activeSelf);
			Assert.False(d.paneller[i - 1].activeSelf);
		}
		Tus();
		Assert.False(d.paneller[10].activeSelf);

		Temas(ates, "su");
		sg.SwitchSu();
		// With sonme_suresi 1, panel 11 is expected between 0.5 and 1.1 s after the fire is
		// wetted.
		Calis(0.5f);
		Assert.False(d.paneller[11].activeSelf);
		Calis(0.6f);
		Assert.True(d.paneller[11].activeSelf);
		Tus();
		Assert.False(d.paneller[11].activeSelf);

		sg.SwitchSu();
		Temas(dolum, "toma");
		Calis(0.1f);
		sg.su_doldur_evet();
		Calis(0.5f);
		Assert.False(d.paneller[12].activeSelf);
		Calis(1);
		Assert.True(d.paneller[12].activeSelf);
		Tus();
		Tus();
		// Bronze goes from 2 to 7, five for finishing, and the final press returns to anamenu
		// without paying again.
		Assert.Equal(7, PlayerPrefs.GetInt("bronz"));
		Calis(1);
		Tus();
		Calis(0.1f);
		Assert.Equal("anamenu", Sahnede);
		Assert.Equal(7, PlayerPrefs.GetInt("bronz"));
	}

	[Fact]
	public void Sayac_paneli_acilista_sayar_ve_bir_reklam_gosterir()
	{
		anamenusayac a = Yap<anamenusayac>();
		a.te = Yap<tamekran>();
		a.kodsayi = 79;
		a.kodsatir = 10968;
		a.modelsayi = 37;
		Calis(0.1f);
		Assert.False(a.sayac_panel.activeSelf);
		int reklam = InterstitialAd.shown;
		a.panel_ac_kapa();
		Calis(0.5f);
		Assert.True(a.sayac_panel.activeSelf);
		// kodsayi 79 is expected to show between 30 and 50 after 0.5 s and its full value by 1.5
		// s; opening shows one ad, closing shows none.
		Assert.InRange(int.Parse(a.kodsayizaman.text), 30, 50);
		Assert.Equal(reklam + 1, InterstitialAd.shown);
		Calis(1);
		Assert.Equal("79", a.kodsayizaman.text);
		Assert.Equal("37", a.modelzaman.text);
		Assert.True(a.kodsatirresim.fillAmount >= 1);

		a.panel_ac_kapa();
		Calis(0.1f);
		Assert.False(a.sayac_panel.activeSelf);
		Assert.Equal(reklam + 1, InterstitialAd.shown);
		a.panel_ac_kapa();
		Calis(0.1f);
		// Opening again restarts the count near its start.
		Assert.InRange(int.Parse(a.kodsayizaman.text), 1, 10);
		Assert.Equal(reklam + 2, InterstitialAd.shown);
	}

	[Fact]
	public void Etkinlik_gununde_saate_gore_bir_kez_odul()
	{
		etkinlik e = Yap<etkinlik>();
		e.te = Yap<tamekran>();
		e.etkinlik_gun = DateTime.Now.Day;
		e.etkinlik_ay = DateTime.Now.Month;
		Calis(0.1f);
		// On the event day the hour picks the prize: before noon the first button, from noon on
		// the second.
		bool sabah = DateTime.Now.Hour < 12;
		Assert.True(e.aktif_panel.activeSelf);
		Assert.Equal(sabah, e.birinci_odul_bt.interactable);
		Assert.Equal(!sabah, e.ikinci_odul_bt.interactable);
		if (sabah) e.birinci_al(); else e.ikinci_al();
		Calis(0.1f);
		// Either prize gives 2 silver here and both buttons lock after one claim; birinci_odul
		// records only a morning claim.
		Assert.Equal(2, PlayerPrefs.GetInt("gumus"));
		Assert.False(e.birinci_odul_bt.interactable);
		Assert.False(e.ikinci_odul_bt.interactable);
		Assert.Equal(sabah ? 1 : 0, PlayerPrefs.GetInt("birinci_odul"));
	}

	[Fact]
	public void Ikinci_odul_birinci_alindiysa_altin_degilse_gumus()
	{
		etkinlik e = Yap<etkinlik>();
		Calis(0.1f);
		// The second prize gives 2 silver when the first was not taken and 2 gold when it was; the
		// 4 silver include the first prize's 2.
		e.ikinci_al();
		Assert.Equal(2, PlayerPrefs.GetInt("gumus"));
		Calis(0.1f);
		e.birinci_al();
		Calis(0.1f);
		e.ikinci_al();
		Assert.Equal(2, PlayerPrefs.GetInt("altin"));
		Assert.Equal(4, PlayerPrefs.GetInt("gumus"));
	}

	[Fact]
	public void Etkinlik_baska_gunde_kapali()
	{
		etkinlik e = Yap<etkinlik>();
		// Taking both day and month from AddDays keeps the date right across a month end.
		e.etkinlik_gun = DateTime.Now.AddDays(1).Day;
		e.etkinlik_ay = DateTime.Now.AddDays(1).Month;
		Calis(0.1f);
		Assert.False(e.aktif_panel.activeSelf);
	}

	[Fact]
	public void Market_panelleri_tek_tek_ve_ana_menuye_donus()
	{
		market_gecisler m = Yap<market_gecisler>();
		Calis(0.1f);
		GameObject[] paneller = { m.satin_al_panel, m.cevir_panel, m.cark_panel, m.bozdur_panel };
		Action[] dugmeler = { m.satin_al, m.cevir, m.cark, m.bozdur };
		Assert.True(m.satin_al_panel.activeSelf);
		// Walking from the last panel back to satin_al shows that its button brings back the panel
		// that starts visible; after each press exactly one panel shows.
		for (int i = 3; i >= 0; i--)
		{
			dugmeler[i]();
			for (int j = 0; j < 4; j++) Assert.Equal(i == j, paneller[j].activeSelf);
		}
		m.anasayfaya_git();
		Calis(1);
		Tus();
		Calis(0.1f);
		Assert.Equal("anamenu", Sahnede);
	}
}
