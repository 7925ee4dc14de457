/*
 * Checks the medal shop, the medal sale, the medal converter, the prize wheel and the bribe offer
 * by setting balances in PlayerPrefs and calling the button methods directly. Bakiye writes the
 * four balances and lets a short time pass before the checks. Market fixes prices of 15, 40 and
 * 100 for bronze, silver and gold. Each test then reads totals, button states and the balances
 * written back.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Buying, selling and converting medals, the prize wheel and the bribe offer.</summary>
public class MarketTests : Sahne
{
	static void Bakiye(int puan, int bronz, int gumus, int altin)
	{
		PlayerPrefs.SetInt("puan", puan);
		PlayerPrefs.SetInt("bronz", bronz);
		PlayerPrefs.SetInt("gumus", gumus);
		PlayerPrefs.SetInt("altin", altin);
		Calis(0.04f);
	}

	static market_sistemi Market()
	{
		market_sistemi ms = Yap<market_sistemi>();
		ms.bronz_fiyat = 15;
		ms.gumus_fiyat = 40;
		ms.altin_fiyat = 100;
		return ms;
	}

	[Fact]
	public void Madalya_satin_alma_indirim_ve_yetersiz_puan()
	{
		market_sistemi ms = Market();
		Bakiye(200, 1, 0, 0);
		ms.bronz_al();
		// One bronze costs 15; five are expected to show 68 where 5 × 15 is 75, while four come to
		// 60.
		Assert.Equal("Tutar : 15", ms.toplam_fiyat_yaz.text);
		for (int i = 0; i < 4; i++) ms.adet_arttir();
		Assert.Equal("Tutar : 68", ms.toplam_fiyat_yaz.text);
		ms.adet_dusur();
		Assert.Equal(60, ms.toplam_fiyat);

		ms.altin_al();
		ms.adet_arttir();
		// With 200 points, two gold at 200 can be confirmed; three cost 270 rather than 300 but
		// exceed the balance, so the button locks.
		Assert.True(ms.adet_onayla.interactable);
		ms.adet_arttir();
		Assert.Equal(270, ms.toplam_fiyat);
		Assert.False(ms.adet_onayla.interactable);
		Assert.Equal("Yetersiz Puan", ms.adet_onayla_text.text);
		ms.onayla_iptal();
		Assert.Equal(0, ms.toplam_fiyat);
		Assert.False(ms.adet_panel.activeSelf);

		ms.gumus_al();
		for (int i = 0; i < 4; i++) ms.adet_arttir();
		Assert.Equal(180, ms.toplam_fiyat);
		ms.onayla();
		Assert.True(ms.onay_panel.activeSelf);
		// Five silver for 180 leave 200 - 180 = 20 points and 5 silver, and bronze stays at 1.
		ms.onay_evet();
		Assert.Equal(20, PlayerPrefs.GetInt("puan"));
		Assert.Equal(5, PlayerPrefs.GetInt("gumus"));
		Assert.Equal(1, PlayerPrefs.GetInt("bronz"));
	}

	[Fact]
	public void Madalya_bozdurma_fiyat_bonus_ve_yetersiz_madalya()
	{
		market_bozdur mb = Yap<market_bozdur>();
		mb.ms = Market();
		Bakiye(10, 6, 0, 3);
		// Sale prices are 12 for bronze and 80 for gold against buying prices of 15 and 100; the
		// silver button is off because none is held.
		Assert.Equal("12", mb.bronz_fiyat_yaz.text);
		Assert.Equal("80", mb.altin_fiyat_yaz.text);
		Assert.False(mb.gumus_bt.interactable);
		Assert.True(mb.bronz_bt.interactable);
		mb.bronz_boz();
		for (int i = 0; i < 4; i++) mb.adet_arttir();
		// Five bronze sell for 66, which is 6 more than 5 × 12; six can be sold, but seven exceed
		// the six held.
		Assert.Equal(66, mb.toplam_fiyat);
		mb.adet_arttir();
		Assert.True(mb.adet_onayla.interactable);
		mb.adet_arttir();
		Assert.False(mb.adet_onayla.interactable);
		Assert.Equal("Yetersiz Madalya", mb.adet_onayla_text.text);

		mb.altin_boz();
		mb.adet_arttir();
		mb.adet_arttir();
		// Three gold bring 264 where 3 × 80 is 240, and 10 + 264 = 274 points after the sale.
		Assert.Equal(264, mb.toplam_fiyat);
		mb.onay_evet();
		Assert.Equal(274, PlayerPrefs.GetInt("puan"));
		Assert.Equal(0, PlayerPrefs.GetInt("altin"));
		Calis(0.04f);
		Assert.False(mb.altin_bt.interactable);
	}

	[Fact]
	public void Madalya_cevirme_yalniz_acik_teklifi_uygular()
	{
		madalya_cevir mc = Yap<madalya_cevir>();
		mc.ms = Market();
		mc.kac_bronz1 = 5; mc.kac_puan1 = 20; mc.esit_gumus1 = 1;
		mc.kac_gumus1 = 3; mc.kac_puan2 = 30; mc.esit_altin1 = 1;
		mc.kac_gumus2 = 1; mc.kac_puan3 = 10; mc.esit_bronz1 = 3;
		mc.kac_altin1 = 1; mc.kac_puan4 = 50; mc.esit_gumus2 = 4;
		// With 30 points, 12 bronze, 2 silver and no gold, only the bronze-to-silver and
		// silver-to-bronze offers are affordable.
		Bakiye(30, 12, 2, 0);
		Assert.True(mc.bronz_gumus_bt.interactable);
		Assert.False(mc.gumus_altin_bt.interactable);
		Assert.True(mc.gumus_bronz_bt.interactable);
		Assert.False(mc.altin_gumus_bt.interactable);
		mc.bronz_gumus();
		mc.satin_al();
		Calis(0.04f);
		// 5 bronze and 20 points become one silver: 30 - 20 = 10, 12 - 5 = 7, 2 + 1 = 3.
		Assert.Equal(new[] { 10, 7, 3, 0 }, new[] { PlayerPrefs.GetInt("puan"), PlayerPrefs.GetInt("bronz"), PlayerPrefs.GetInt("gumus"), PlayerPrefs.GetInt("altin") });
		// A second bronze offer cannot be paid with 10 points, and after panel_kapa the chosen
		// offer is dropped, so bronze stays at 7.
		mc.satin_al();
		mc.gumus_bronz();
		mc.panel_kapa();
		mc.satin_al();
		Assert.Equal(7, PlayerPrefs.GetInt("bronz"));
		mc.gumus_bronz();
		// Chosen again, silver to bronze takes 1 silver and 10 points for 3 bronze, leaving 0
		// points, 10 bronze and 2 silver.
		mc.satin_al();
		Assert.Equal(new[] { 0, 10, 2 }, new[] { PlayerPrefs.GetInt("puan"), PlayerPrefs.GetInt("bronz"), PlayerPrefs.GetInt("gumus") });
	}

	static cark3 Cark()
	{
		cark3 c = Yap<cark3>();
		c.ms = Market();
		c.kac_puan = 100;
		return c;
	}

	[Fact]
	public void Cark_puani_hemen_alir_donerken_kilitli_ve_odul_verir()
	{
		cark3 c = Cark();
		Bakiye(150, 0, 0, 0);
		Assert.True(c.cevir_button.interactable);
		// The cost is taken when the spin starts (150 - 100 = 50); the button stays locked while
		// the wheel turns, and a prize is in by 4.2 s.
		c.TurnWheel();
		Assert.Equal(50, PlayerPrefs.GetInt("puan"));
		Calis(2);
		Assert.False(c.cevir_button.interactable);
		Calis(2.2f);
		int kazanc = PlayerPrefs.GetInt("puan") - 50 + PlayerPrefs.GetInt("bronz") + PlayerPrefs.GetInt("gumus") + PlayerPrefs.GetInt("altin");
		Assert.True(kazanc > 0);
		c.TurnWheel();
		Assert.True(PlayerPrefs.GetInt("puan") >= 50);
	}

	[Fact]
	public void Carkin_her_dilimi_bir_odule_denk_gelir()
	{
		cark3 c = Cark();
		// A fixed seed makes the 60 spins repeatable, and all 12 slices are expected among the
		// rounded stop angles.
		Random.InitState(7);
		HashSet<int> dilimler = new HashSet<int>();
		for (int i = 0; i < 60; i++)
		{
			Bakiye(100, 0, 0, 0);
			c.TurnWheel();
			Calis(4.2f);
			dilimler.Add((int)System.Math.Round(c.Circle.transform.eulerAngles.z));
			int puan = PlayerPrefs.GetInt("puan");
			int madalya = PlayerPrefs.GetInt("bronz") + PlayerPrefs.GetInt("gumus") + PlayerPrefs.GetInt("altin");
			// Balances start at 100 points and no medals, so points are 0 after paying; each slice
			// must then pay either more than 7000 points or exactly one medal, never both.
			Assert.True(puan > 7000 ^ madalya == 1, "dilim " + c.Circle.transform.eulerAngles.z + ": " + puan + " puan, " + madalya + " madalya");
		}
		Assert.Equal(12, dilimler.Count);
	}

	[Fact]
	public void Rusvet_teklifi_dakikasinda_gelir_ve_odenir()
	{
		rusvetci_polis r = Yap<rusvetci_polis>();
		Bakiye(600, 0, 1, 0);
		// The offer shows only when rastgele_sayi matches the current minute, so the next minute
		// keeps the panel closed.
		r.rastgele_sayi = (System.DateTime.Now.Minute + 1) % 60;
		r.odul_kontrol();
		Assert.False(r.rusvetci_panel.activeSelf);
		r.rastgele_sayi = System.DateTime.Now.Minute;
		r.odul_random = 1;
		r.odul_sayi = 2;
		r.puan_random = 500;
		r.odul_kontrol();
		Assert.True(r.rusvetci_panel.activeSelf);
		// odul_random 1 offers silver, here 2 for 500 points; paying leaves 600 - 500 = 100
		// points, 1 + 2 = 3 silver and a rusvet flag of 1.
		Assert.Contains("500 PUANA 2 GÜMÜŞ", r.odul_text.text);
		Calis(0.04f);
		Assert.True(r.kabul_et.interactable);
		r.odul_ver();
		Assert.Equal(new[] { 100, 3, 1 }, new[] { PlayerPrefs.GetInt("puan"), PlayerPrefs.GetInt("gumus"), PlayerPrefs.GetInt("rusvet") });
		Assert.False(r.rusvetci_panel.activeSelf);
		r.odul_kontrol();
		Calis(0.04f);
		// Reopened with 100 points against a price of 500, acceptance is locked and odul_ver
		// changes nothing.
		Assert.False(r.kabul_et.interactable);
		Assert.Equal("YETERSiZ PUAN", r.kabul_et_text.text);
		r.odul_ver();
		Assert.Equal(100, PlayerPrefs.GetInt("puan"));
		r.reddet();
		Assert.False(r.rusvetci_panel.activeSelf);
	}
}
