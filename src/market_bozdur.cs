/*
 * Sells medals back for points. Start fixes each sell price at 20 percent below the price held by
 * ms. Update copies the points from ms and the medal counts from PlayerPrefs every frame. A *_boz
 * method selects a medal kind and opens the quantity panel, and adet_arttir and adet_dusur change
 * the quantity and recompute the total. onayla opens the confirmation, and onay_evet stores the
 * new points and medal count. onayla_iptal closes both panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class market_bozdur : MonoBehaviour {
	public market_sistemi ms;
	public GameObject adet_panel;
	public int adet;
	public int bronz_adet;
	public int gumus_adet;
	public int altin_adet;
	public Text adet_yaz;
	/// <summary>
	/// The selected medal kind. Each *_boz call sets exactly one of these true, and they stay set
	/// after a sale or a cancel until the next *_boz call.
	/// </summary>
	bool bronz_tik;
	bool gumus_tik;
	bool altin_tik;
	public int toplam_fiyat;
	public Text toplam_fiyat_yaz;
	public Button adet_onayla;
	public Text adet_onayla_text;

	public int mevcut_puan;
	public int bronz_fiyat;
	public int gumus_fiyat;
	public int altin_fiyat;

	public Text bronz_fiyat_yaz;
	public Text gumus_fiyat_yaz;
	public Text altin_fiyat_yaz;

	public GameObject onay_panel;
	public Text onaylama_yazisi;

	string isim;

	public Button bronz_bt;
	public Button gumus_bt;
	public Button altin_bt;
	
	// Use this for initialization
	void Start () {
		isim = string.Empty;
		bronz_tik = false;
		gumus_tik = false;
		altin_tik = false;
		adet_panel.SetActive (false);
		onay_panel.SetActive (false);
		// Integer math truncates the discount: a price of 50 gives 50 - 10 = 40, and a price of 7
		// gives 7 - 1 = 6, because 140/100 is 1.
		bronz_fiyat = ms.bronz_fiyat -( ms.bronz_fiyat * 20/100) ;
		gumus_fiyat = ms.gumus_fiyat - (ms.gumus_fiyat * 20/100);
		altin_fiyat = ms.altin_fiyat - (ms.altin_fiyat * 20/100);

		bronz_fiyat_yaz.text = string.Empty + bronz_fiyat;
		gumus_fiyat_yaz.text = string.Empty + gumus_fiyat;
		altin_fiyat_yaz.text = string.Empty + altin_fiyat;
	}
	
	// Update is called once per frame
	void Update () {
		
		// The copy is refreshed every frame, so onay_evet adds the sale total to the latest points
		// seen here.
		mevcut_puan = ms.mevcut_puan;
		bronz_adet = PlayerPrefs.GetInt ("bronz");
		gumus_adet = PlayerPrefs.GetInt ("gumus");
		altin_adet = PlayerPrefs.GetInt ("altin");

		// Only a count of exactly zero disables a button; asking for more than the stock is
		// handled by the quantity panel's own check.
		if (bronz_adet == 0)
						bronz_bt.interactable = false;
		else 
			bronz_bt.interactable = true;

		if (gumus_adet == 0)
			gumus_bt.interactable = false;
		else 
			gumus_bt.interactable = true;
		

		if (altin_adet == 0)
			altin_bt.interactable = false;
		else 
			altin_bt.interactable = true;
		
	}

	/// <summary>
	/// Starts a bronze sale at quantity 1, priced without any bonus. The confirm button is
	/// disabled, with a shortage label, when the count read in the last Update is below the
	/// quantity.
	/// </summary>
	public void bronz_boz()
	{				
		bronz_tik = true;
		gumus_tik = false;
		altin_tik = false;
		isim = "Bronz";
		adet = 1;
		adet_yaz.text = string.Empty+adet;
		toplam_fiyat = bronz_fiyat;

		if(bronz_adet < adet)
		{
			adet_onayla.interactable = false;
			adet_onayla_text.text = "Yetersiz Madalya";
		}

		else
		{
			adet_onayla.interactable = true;
			adet_onayla_text.text = "Onayla";
		}

		toplam_fiyat_yaz.text = "Tutar : "+toplam_fiyat;
		adet_panel.SetActive (true);
	}

	public void gumus_boz()
	{				
		bronz_tik = false;
		gumus_tik = true;
		altin_tik = false;
		isim = "Gümüş";
		adet = 1;
		adet_yaz.text = string.Empty+adet;
		toplam_fiyat = gumus_fiyat;
		
		if(gumus_adet < adet)
		{
			adet_onayla.interactable = false;
			adet_onayla_text.text = "Yetersiz Madalya";
		}
		
		else
		{
			adet_onayla.interactable = true;
			adet_onayla_text.text = "Onayla";
		}
		
		
		toplam_fiyat_yaz.text = "Tutar : "+toplam_fiyat;
		adet_panel.SetActive (true);
	}

	public void altin_boz()
	{				
		bronz_tik = false;
		gumus_tik = false;
		altin_tik = true;
		adet = 1;
		isim = "Altın";
		adet_yaz.text = string.Empty+adet;
		toplam_fiyat = altin_fiyat;
		
		if(altin_adet < adet)
		{
			adet_onayla.interactable = false;
			adet_onayla_text.text = "Yetersiz Madalya";
		}
		
		else
		{
			adet_onayla.interactable = true;
			adet_onayla_text.text = "Onayla";
		}
		
		
		toplam_fiyat_yaz.text = "Tutar : "+toplam_fiyat;
		adet_panel.SetActive (true);
	}

	/// <summary>
	/// Resets the quantity and the total but leaves the selected kind as it was.
	/// </summary>
	public void onayla_iptal()
	{
		adet_panel.SetActive (false);
		onay_panel.SetActive (false);
		toplam_fiyat = 0;
		adet = 1;
		adet_yaz.text = string.Empty+adet;
	}

	/// <summary>
	/// The quantity has no upper limit; once it exceeds the stock, confirming is disabled. The
	/// total is quantity times price, plus a truncated tenth once the quantity reaches 5 for bronze
	/// and silver or 3 for gold. Example: 5 bronze at 40 gives 200 + 20 = 220, while 4 gives 160.
	/// </summary>
	public void adet_arttir()
	{		
		adet++;
		adet_yaz.text = string.Empty+adet;

		if(bronz_tik==true)
		{
			toplam_fiyat = adet*bronz_fiyat;
			if(adet >= 5)
			{
				toplam_fiyat = toplam_fiyat + toplam_fiyat/10;
			}

			if(bronz_adet < adet)
			{
				adet_onayla.interactable = false;
				adet_onayla_text.text = "Yetersiz Madalya";
			}
			
			else
			{
				adet_onayla.interactable = true;
				adet_onayla_text.text = "Onayla";
			}

			toplam_fiyat_yaz.text = "Tutar : "+toplam_fiyat;
		}

		if(gumus_tik==true)
		{
			toplam_fiyat = adet*gumus_fiyat;
			if(adet >= 5)
			{
				toplam_fiyat = toplam_fiyat + toplam_fiyat/10;
			}
			if(gumus_adet < adet)
			{
				adet_onayla.interactable = false;
				adet_onayla_text.text = "Yetersiz Madalya";
			}
			
			else
			{
				adet_onayla.interactable = true;
				adet_onayla_text.text = "Onayla";
			}
			
			toplam_fiyat_yaz.text = "Tutar : "+toplam_fiyat;
		}

		if(altin_tik==true)
		{
			toplam_fiyat = adet*altin_fiyat;
			if(adet >= 3)
			{
				toplam_fiyat = toplam_fiyat + toplam_fiyat/10;
			}

			if(altin_adet < adet)
			{
				adet_onayla.interactable = false;
				adet_onayla_text.text = "Yetersiz Madalya";
			}
			
			else
			{
				adet_onayla.interactable = true;
				adet_onayla_text.text = "Onayla";
			}
			
			toplam_fiyat_yaz.text = "Tutar : "+toplam_fiyat;
		}
	}

	public void adet_dusur()
	{
		// The quantity never drops below 1, so at 1 this call changes nothing. The total is
		// rebuilt from scratch, so the bonus disappears when the quantity falls under its
		// threshold.
		if(adet > 1)
		{			
			adet--;
			adet_yaz.text = string.Empty+adet;
			
			if(bronz_tik==true)
			{
				toplam_fiyat = adet*bronz_fiyat;
				if(adet >= 5)
				{
					toplam_fiyat = toplam_fiyat + toplam_fiyat/10;
				}
				
				if(bronz_adet < adet)
				{
					adet_onayla.interactable = false;
					adet_onayla_text.text = "Yetersiz Madalya";
				}
				
				else
				{
					adet_onayla.interactable = true;
					adet_onayla_text.text = "Onayla";
				}
				
				toplam_fiyat_yaz.text = "Tutar : "+toplam_fiyat;
			}
			
			if(gumus_tik==true)
			{
				toplam_fiyat = adet*gumus_fiyat;
				if(adet >= 5)
				{
					toplam_fiyat = toplam_fiyat + toplam_fiyat/10;
				}
				if(gumus_adet < adet)
				{
					adet_onayla.interactable = false;
					adet_onayla_text.text = "Yetersiz Madalya";
				}
				
				else
				{
					adet_onayla.interactable = true;
					adet_onayla_text.text = "Onayla";
				}
				
				toplam_fiyat_yaz.text = "Tutar : "+toplam_fiyat;
			}
			
			if(altin_tik==true)
			{
				toplam_fiyat = adet*altin_fiyat;
				if(adet >= 3)
				{
					toplam_fiyat = toplam_fiyat + toplam_fiyat/10;
				}
				
				if(altin_adet < adet)
				{
					adet_onayla.interactable = false;
					adet_onayla_text.text = "Yetersiz Madalya";
				}
				
				else
				{
					adet_onayla.interactable = true;
					adet_onayla_text.text = "Onayla";
				}
				
				toplam_fiyat_yaz.text = "Tutar : "+toplam_fiyat;
			}
		}
	}

	/// <summary>
	/// Only shows the question; nothing is stored until onay_evet.
	/// </summary>
	public void onayla()
	{		
		onay_panel.SetActive (true);		
		onaylama_yazisi.text = adet+" adet "+ isim +" Madalya "+" Karşılığında "+toplam_fiyat+" Puan Almak İstediğinizden Emin Misiniz?";
	}

	/// <summary>
	/// Adds the total to the copied points and subtracts the quantity from the count reported by
	/// ms, then closes both panels and resets the quantity and total. With no kind selected,
	/// nothing happens.
	/// </summary>
	public void onay_evet()
	{
		if(bronz_tik==true)
		{
			PlayerPrefs.SetInt("puan",mevcut_puan+toplam_fiyat);
			PlayerPrefs.SetInt("bronz",ms.mevcut_bronz-adet);
			onay_panel.SetActive(false);
			adet_panel.SetActive (false);
			toplam_fiyat = 0;
			adet = 1;
			adet_yaz.text = string.Empty+adet;
		}
		
		if(gumus_tik==true)
		{
			PlayerPrefs.SetInt("puan",mevcut_puan+toplam_fiyat);
			PlayerPrefs.SetInt("gumus",ms.mevcut_gumus-adet);
			onay_panel.SetActive(false);
			adet_panel.SetActive (false);
			toplam_fiyat = 0;
			adet = 1;
			adet_yaz.text = string.Empty+adet;
		}
		
		if(altin_tik==true)
		{
			PlayerPrefs.SetInt("puan",mevcut_puan+toplam_fiyat);
			PlayerPrefs.SetInt("altin",ms.mevcut_altin-adet);
			onay_panel.SetActive(false);
			adet_panel.SetActive (false);
			toplam_fiyat = 0;
			adet = 1;
			adet_yaz.text = string.Empty+adet;
		}
	}
}
