/*
 * Runs a medal shop that spends points stored in PlayerPrefs on bronze, silver or gold medals.
 * Update reloads the point balance and medal counts every frame. A tier button (bronz_al,
 * gumus_al, altin_al) selects one tier and opens the quantity panel. The plus and minus buttons
 * then recompute the discounted total and enable the confirm button only when the total fits the
 * balance. onayla opens a confirmation panel, and onay_evet writes the new balances, while
 * onayla_iptal closes both panels without saving.
 */
using UnityEngine;
using UnityEngine.UI;

public class market_sistemi : MonoBehaviour
{
	public Text mevcut_puan_yaz;
	/// <summary>
	/// Refreshed from the "puan" key every frame in Update, so every affordability check compares
	/// against the value loaded in the latest frame.
	/// </summary>
	public int mevcut_puan;
	public int bronz_fiyat;
	public int bronz_indirim;
	public Text bronz_fiyat_yaz;
	public Text bronz_indirim_yaz;
	public int mevcut_bronz;
	public Text mevcut_bronz_yaz;

	public int gumus_fiyat;
	public int gumus_indirim;
	public Text gumus_fiyat_yaz;
	public Text gumus_indirim_yaz;
	public int mevcut_gumus;
	public Text mevcut_gumus_yaz;

	public int altin_fiyat;
	public int altin_indirim;
	public Text altin_fiyat_yaz;
	public Text altin_indirim_yaz;
	public int mevcut_altin;
	public Text mevcut_altin_yaz;

	/// <summary>
	/// At most one of these flags is true, because each tier method sets its own flag and clears
	/// the other two. Before any tier is chosen all three are false, so quantity changes only
	/// update the count text.
	/// </summary>
	bool bronz_tik;
	bool altin_tik;
	bool gumus_tik;

	public int adet;
	public Text adet_yaz;
	public GameObject adet_panel;
	/// <summary>
	/// Holds the price last computed by a tier method or a quantity change, and onay_evet deducts
	/// exactly this value.
	/// </summary>
	public int toplam_fiyat;
	public Text toplam_fiyat_yaz;
	public Button adet_onayla;
	public Text adet_onayla_text;

	public GameObject onay_panel;
	public Text onaylama_yazisi;
	/// <summary>
	/// Display name of the selected tier, used only in the confirmation sentence.
	/// </summary>
	string isim;

	void Awake()
	{
		// Loads the counts in Awake so the labels show stored values before Start and the first
		// Update. PlayerPrefs.GetInt returns 0 for a key that was never saved.
		mevcutlari_cek();
		adet=1;
		isim=string.Empty;
	}

	void Start()
	{

		adet_panel.SetActive(false);
		onay_panel.SetActive(false);
		gumus_fiyat_yaz.text = string.Empty + gumus_fiyat;
		bronz_fiyat_yaz.text = string.Empty + bronz_fiyat;
		altin_fiyat_yaz.text = string.Empty + altin_fiyat;

	}

	void Update()
	{
		// The balance is reread every frame, so points spent elsewhere show up here without a
		// callback.
		mevcut_puan=PlayerPrefs.GetInt("puan");
		mevcut_puan_yaz.text= "Puanınız : "+mevcut_puan;
		mevcutlari_cek();

	}

	public void mevcutlari_cek()
	{
		mevcut_bronz=PlayerPrefs.GetInt("bronz");
		mevcut_gumus=PlayerPrefs.GetInt("gumus");
		mevcut_altin=PlayerPrefs.GetInt("altin");

		mevcut_bronz_yaz.text=string.Empty+mevcut_bronz;
		mevcut_gumus_yaz.text=string.Empty+mevcut_gumus;
		mevcut_altin_yaz.text=string.Empty+mevcut_altin;
	}

	public void adet_arttir()
	{
		adet++;
		adet_yaz.text=string.Empty+adet;

		if(bronz_tik==true)
		{
			toplam_fiyat=adet*bronz_fiyat;
			// Five or more bronze medals get 10% off using integer division. For example, with a
			// price of 100, five medals cost 500 - 50 = 450, and a subtotal of 95 becomes 95 - 9 =
			// 86 because the division truncates.
			if(adet>=5)
			{
				toplam_fiyat=toplam_fiyat-(toplam_fiyat/10);
			}
			if(toplam_fiyat>mevcut_puan)
			{
				adet_onayla.interactable=false;
				adet_onayla_text.text="Yetersiz Puan";
			}
			else
			{
				adet_onayla.interactable=true;
				adet_onayla_text.text="Onayla";
			}
			toplam_fiyat_yaz.text="Tutar : "+toplam_fiyat;
		}

		if(gumus_tik==true)
		{
			toplam_fiyat=adet*gumus_fiyat;
			if(adet>=5)
			{
				toplam_fiyat=toplam_fiyat-(toplam_fiyat/10);
			}
			if(toplam_fiyat>mevcut_puan)
			{
				adet_onayla.interactable=false;
				adet_onayla_text.text="Yetersiz Puan";
			}
			else
			{
				adet_onayla.interactable=true;
				adet_onayla_text.text="Onayla";
			}
			toplam_fiyat_yaz.text="Tutar : "+toplam_fiyat;
		}
		if(altin_tik==true)
		{
			toplam_fiyat=adet*altin_fiyat;
			// Gold reaches the same 10% discount from three medals instead of five.
			if(adet>=3)
			{
				toplam_fiyat=toplam_fiyat-(toplam_fiyat/10);
			}
			if(toplam_fiyat>mevcut_puan)
			{
				adet_onayla.interactable=false;
				adet_onayla_text.text="Yetersiz Puan";
			}
			else
			{
				adet_onayla.interactable=true;
				adet_onayla_text.text="Onayla";
			}
			toplam_fiyat_yaz.text="Tutar : "+toplam_fiyat;	
		}
		
		
	}

	public void adet_dusur()
	{
		// Keeps the quantity at 1 or more. At 1 the button does nothing, and the total and confirm
		// state stay as they were.
		if(adet>1)
		{
			adet--;
			adet_yaz.text=string.Empty+adet;
			if(bronz_tik==true)
			{
				toplam_fiyat=adet*bronz_fiyat;
				if(adet>=5)
				{
					toplam_fiyat=toplam_fiyat-(toplam_fiyat/10);
				}
				if(toplam_fiyat>mevcut_puan)
				{
					adet_onayla.interactable=false;
					adet_onayla_text.text="Yetersiz Puan";
				}
				else
				{
					adet_onayla.interactable=true;
					adet_onayla_text.text="Onayla";
				}
				toplam_fiyat_yaz.text="Tutar : "+toplam_fiyat;
			}

			if(gumus_tik==true)
			{
				toplam_fiyat=adet*gumus_fiyat;
				if(adet>=5)
				{
					toplam_fiyat=toplam_fiyat-(toplam_fiyat/10);
				}
				if(toplam_fiyat>mevcut_puan)
				{
					adet_onayla.interactable=false;
					adet_onayla_text.text="Yetersiz Puan";
				}
				else
				{
					adet_onayla.interactable=true;
					adet_onayla_text.text="Onayla";
				}
				toplam_fiyat_yaz.text="Tutar : "+toplam_fiyat;
			}
			if(altin_tik==true)
			{
				toplam_fiyat=adet*altin_fiyat;
				if(adet>=3)
				{
					toplam_fiyat=toplam_fiyat-(toplam_fiyat/10);
				}	
				if(toplam_fiyat>mevcut_puan)
				{
					adet_onayla.interactable=false;
					adet_onayla_text.text="Yetersiz Puan";
				}
				else
				{
					adet_onayla.interactable=true;
					adet_onayla_text.text="Onayla";
				}
				toplam_fiyat_yaz.text="Tutar : "+toplam_fiyat;
			}
			
			
		}
	}
	public void bronz_al()
	{
		// Choosing a tier always restarts at one medal at the undiscounted unit price, whatever
		// quantity was on screen before.
		bronz_tik=true;
		altin_tik=false;
		gumus_tik=false;
		adet=1;
		adet_yaz.text=string.Empty+adet;
		isim="Bronz";
		toplam_fiyat=bronz_fiyat;
		// The confirm button is disabled and relabelled when even a single medal costs more than
		// the current balance.
		if(toplam_fiyat>mevcut_puan)
		{
			adet_onayla.interactable=false;
			adet_onayla_text.text="Yetersiz Puan";
		}
		else
		{
			adet_onayla.interactable=true;
			adet_onayla_text.text="Onayla";
		}
		toplam_fiyat_yaz.text="Tutar : "+toplam_fiyat;
		adet_panel.SetActive(true);
	}

	public void gumus_al()
	{
		bronz_tik=false;
		altin_tik=false;
		gumus_tik=true;
		adet=1;
		adet_yaz.text=string.Empty+adet;
		isim="Gümüş";
		toplam_fiyat=gumus_fiyat;
		if(toplam_fiyat>mevcut_puan)
		{
			adet_onayla.interactable=false;
			adet_onayla_text.text="Yetersiz Puan";
		}
		else
		{
			adet_onayla.interactable=true;
			adet_onayla_text.text="Onayla";
		}
		toplam_fiyat_yaz.text="Tutar : "+toplam_fiyat;
		adet_panel.SetActive(true);
	}

	public void altin_al()
	{
		bronz_tik=false;
		altin_tik=true;
		gumus_tik=false;
		adet=1;
		adet_yaz.text=string.Empty+adet;
		isim="Altın";
		toplam_fiyat=altin_fiyat;
		if(toplam_fiyat>mevcut_puan)
		{
			adet_onayla.interactable=false;
			adet_onayla_text.text="Yetersiz Puan";
		}
		else
		{
			adet_onayla.interactable=true;
			adet_onayla_text.text="Onayla";
		}
		toplam_fiyat_yaz.text="Tutar : "+toplam_fiyat;
		adet_panel.SetActive(true);
	}

	/*---------------------Onay-----------------------*/

	public void onayla()
	{
		onay_panel.SetActive(true);
		// Shows the total, the quantity and the tier name exactly as the last price calculation
		// left them.
		onaylama_yazisi.text = ""+toplam_fiyat+" Puan Karşılığında "+adet+" adet "+isim+" Madalya Almak İstediğinizden Emin Misiniz?";
	}

	public void onayla_iptal()
	{
		adet_panel.SetActive(false);
		onay_panel.SetActive(false);
		// Only the quantity and total are reset here, so the tier flag stays set until another
		// tier button is pressed.
		toplam_fiyat=0;
		adet=1;
		adet_yaz.text=string.Empty+adet;
	}

	public void onay_evet()
	{
		/*---------------Bronz-----------------*/
		if(bronz_tik==true)
		{
			// The new balance is mevcut_puan minus the stored total, and the new medal count is
			// the count loaded in the last frame plus adet. Both values are written straight to
			// PlayerPrefs, and the next Update reads them back into the labels.
			PlayerPrefs.SetInt("puan",mevcut_puan-toplam_fiyat);
			PlayerPrefs.SetInt("bronz",mevcut_bronz+adet);
			onay_panel.SetActive(false);
			adet_panel.SetActive(false);
			toplam_fiyat=0;
			adet=1;
			adet_yaz.text=string.Empty+adet;
		}

		/*---------------Gümüş-----------------*/
		if(gumus_tik==true)
		{
			PlayerPrefs.SetInt("puan",mevcut_puan-toplam_fiyat);
			PlayerPrefs.SetInt("gumus",mevcut_gumus+adet);
			onay_panel.SetActive(false);
			adet_panel.SetActive(false);
			toplam_fiyat=0;
			adet=1;
			adet_yaz.text=string.Empty+adet;
		}

		/*---------------Altın-----------------*/
		if(altin_tik==true)
		{
			PlayerPrefs.SetInt("puan",mevcut_puan-toplam_fiyat);
			PlayerPrefs.SetInt("altin",mevcut_altin+adet);
			onay_panel.SetActive(false);
			adet_panel.SetActive(false);
			toplam_fiyat=0;
			adet=1;
			adet_yaz.text=string.Empty+adet;
		}
	}

}
