/*
 * Checks the intro sequence and the load screens, relying on the base constructor's sceneLoaded
 * hook to give every LoadScreen scene its prompt text and progress bar.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The intro and the load screens.</summary>
public class YuklemeTests : Sahne
{
	[Fact]
	public void Ilk_giriste_ses_harfler_toplamlar_ve_tusla_egitim()
	{
		// First entry: nothing sounds before 5.9 s, the boom plays by 6.1 s, letters give way to
		// the backup after 2 s more, then ilkgiris is saved, puan 70 is reset to 0, and a key
		// leads to demo.
		PlayerPrefs.SetInt("puan", 70);
		gir g = Yap<gir>();
		AudioSource ses = g.gameObject.AddComponent<AudioSource>();
		Calis(5.9f);
		Assert.Empty(ses.oneShots);
		Calis(0.2f);
		Assert.Same(g.bom_sesi, Assert.Single(ses.oneShots));
		Assert.True(g.harfler.activeSelf);
		Calis(2);
		Assert.True(g.yedek.activeSelf);
		Assert.False(g.harfler.activeSelf);
		Calis(3);
		Assert.Equal(1, PlayerPrefs.GetInt("ilkgiris"));
		Assert.Equal(0, PlayerPrefs.GetInt("puan"));
		Assert.Equal("LoadScreenPressToContinue1", Sahnede);
		Calis(1);
		Assert.True(istem.GetComponent<Text>().enabled);
		Assert.Equal("LoadScreenPressToContinue1", Sahnede);
		Tus();
		Calis(0.1f);
		Assert.Equal("demo", Sahnede);
	}

	[Fact]
	public void Sonraki_giriste_toplamlar_kalir_ve_ana_menu()
	{
		// With ilkgiris already 1, puan keeps 70 and the key leads to anamenu.
		PlayerPrefs.SetInt("ilkgiris", 1);
		PlayerPrefs.SetInt("puan", 70);
		Yap<gir>().gameObject.AddComponent<AudioSource>();
		Calis(12);
		Tus();
		Calis(0.1f);
		Assert.Equal("anamenu", Sahnede);
		Assert.Equal(70, PlayerPrefs.GetInt("puan"));
	}

	[Fact]
	public void Tusla_devam_eden_yukleme_cubugu_izler_ve_tusu_bekler()
	{
		Example ornek = Yap<Example>();
		Calis(0.1f);
		ornek.Loadlevel2();
		Assert.Equal("LoadScreenPressToContinue", Sahnede);
		Calis(0.1f);
		Assert.InRange(bar.value, 0.1f, 0.9f);
		// The first key does not leave: the bar fills to 1 and the scene stays until a second key
		// goes to garaj.
		Tus();
		Calis(1);
		Assert.Equal(1, bar.value);
		Assert.Equal("LoadScreenPressToContinue", Sahnede);
		Tus();
		Calis(0.1f);
		Assert.Equal("garaj", Sahnede);

		// Loadlevel reaches BigScene with no key press.
		Yap<Example>().Loadlevel();
		Calis(1);
		Assert.Equal("BigScene", Sahnede);
	}

	[Fact]
	public void Ek_yuklemede_cubuk_yalniz_yukleme_boyunca_gorunur()
	{
		// The additive load keeps anamenu active and shows the bar only while loading.
		UnityEngine.SceneManagement.SceneManager.LoadScene("anamenu");
		ExampleAddictive ek = Yap<ExampleAddictive>();
		Slider cubuk = ek.gameObject.AddComponent<Slider>();
		Calis(0.1f);
		Assert.False(cubuk.gameObject.activeSelf);
		ek.LoadAsync();
		Assert.True(cubuk.gameObject.activeSelf);
		Calis(0.1f);
		Assert.InRange(cubuk.value, 0.1f, 0.9f);
		Calis(0.2f);
		Assert.False(cubuk.gameObject.activeSelf);
		Assert.Equal("anamenu", Sahnede);
	}
}
