/*
 * Converts one medal kind plus points into another medal kind, with four fixed offers: bronze to
 * silver, silver to gold, silver to bronze and gold to silver. Awake writes each offer's costs
 * into its labels. Update enables each offer button from the balances reported by ms. Pressing an
 * offer button selects that offer through one kutu flag and opens the confirmation panel with a
 * question. satin_al then checks the balances again and writes the new totals to the PlayerPrefs
 * keys bronz, gumus, altin and puan. panel_kapa cancels the selection.
 */
using UnityEngine;
using UnityEngine.UI;

public class madalya_cevir : MonoBehaviour {
	public market_sistemi ms;
	public GameObject onay_panel;
	public Text onay_yazi;

	/// <summary>
	/// Cost and yield of the bronze to silver offer. The three groups below repeat the same pattern
	/// for silver to gold, silver to bronze and gold to silver, each with its own labels and
	/// button.
	/// </summary>
	public int kac_bronz1;
	public int kac_puan1;
	public int esit_gumus1;
	public Text kac_bronz1_text;
	public Text kac_puan1_text;
	public Text esit_gumus_text;
	public Button bronz_gumus_bt;
	
	public int kac_gumus1;
	public int kac_puan2;
	public int esit_altin1;
	public Text kac_gumus1_text;
	public Text kac_puan2_text;
	public Text esit_altin_text;
	public Button gumus_altin_bt;
	
	public int kac_gumus2;
	public int kac_puan3;
	public int esit_bronz1;
	public Text kac_gumus2_text;
	public Text kac_puan3_text;
	public Text esit_bronz_text;
	public Button gumus_bronz_bt;
	
	public int kac_altin1;
	public int kac_puan4;
	public int esit_gumus2;
	public Text kac_altin1_text;
	public Text kac_puan4_text;
	public Text esit_gumus2_text;
	public Button altin_gumus_bt;

	
	/// <summary>
	/// Flags for the pending offer. Each offer method sets exactly one of them true, and Awake,
	/// satin_al and panel_kapa clear all four, so at most one is true while the confirmation panel
	/// is open.
	/// </summary>
	bool kutu1;
	bool kutu2;
	bool kutu3;
	bool kutu4;
	
	/// <summary>
	/// Medal names used only to build the confirmation message; only the offer methods set them.
	/// </summary>
	string isim;
	string isim2;
	
	/// <summary>
	/// Labels are filled once from the inspector values, so changing the costs at runtime does not
	/// refresh them. The panel starts hidden with no offer selected.
	/// </summary>
	void Awake()
	{
		kac_bronz1_text.text = kac_bronz1+" Bronz";
		kac_puan1_text.text = kac_puan1+" Puan";
		esit_gumus_text.text =esit_gumus1+" Gümüş";
		
		kac_gumus1_text.text = kac_gumus1+" Gümüş";
		kac_puan2_text.text = kac_puan2+" Puan";
		esit_altin_text.text = esit_altin1+" Altın";

		kac_gumus2_text.text = kac_gumus2+" Gümüş";
		kac_puan3_text.text = kac_puan3+" Puan";
		esit_bronz_text.text = esit_bronz1+" Bronz";
		
		kac_altin1_text.text = kac_altin1+" Altın";
		kac_puan4_text.text = kac_puan4+" Puan";
		esit_gumus2_text.text = esit_gumus2+" Gümüş";
		
		
		onay_panel.SetActive (false);
		kutu1 = false;
		kutu2 = false;
		kutu3 = false;
		kutu4 = false;

		isim = string.Empty;
		isim2 = string.Empty;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// A button is enabled only while both the points and the medal balance reported by ms
		// cover that offer's cost. This runs every frame, so the buttons follow balance changes.
		if(ms.mevcut_puan >= kac_puan1 && ms.mevcut_bronz >= kac_bronz1) 
		{
			bronz_gumus_bt.interactable = true;
		}
		else
		{
			bronz_gumus_bt.interactable = false;
		}
		
		if(ms.mevcut_puan >= kac_puan2 && ms.mevcut_gumus >= kac_gumus1)
		{
			gumus_altin_bt.interactable = true;
		}
		
		else
		{
			gumus_altin_bt.interactable = false;
		}
		if(ms.mevcut_puan >= kac_puan3 && ms.mevcut_gumus >= kac_gumus2)
		{
			gumus_bronz_bt.interactable = true;
		}
		
		else
		{
			gumus_bronz_bt.interactable = false;
		}
		
		if(ms.mevcut_puan >= kac_puan4 && ms.mevcut_altin >= kac_altin1)
		{
			altin_gumus_bt.interactable = true;
		}
		
		else
		{
			altin_gumus_bt.interactable = false;
		}
	}
	
	/// <summary>
	/// Checks the selected offer against the ms balances again, because they can change while the
	/// panel is open, then stores three new totals. Example: with 12 bronze, 60 points and 3
	/// silver, an offer of 10 bronze and 50 points for 1 silver stores bronz 2, puan 10 and gumus
	/// 4. The totals are computed from ms, not read back from PlayerPrefs. If the check fails,
	/// nothing is written and the panel stays open.
	/// </summary>
	public void satin_al()
	{
		if(kutu1==true && ms.mevcut_puan >= kac_puan1 && ms.mevcut_bronz >= kac_bronz1)
		{						
			PlayerPrefs.SetInt("bronz",ms.mevcut_bronz - kac_bronz1);
			PlayerPrefs.SetInt("puan",ms.mevcut_puan - kac_puan1);
			PlayerPrefs.SetInt("gumus",ms.mevcut_gumus + esit_gumus1);
			onay_panel.SetActive(false);
			// Clearing every flag here keeps the later blocks in this method from also running in
			// the same call.
			kutu1 = false;
			kutu2 = false;
			kutu3 = false;
			kutu4 = false;
		}
		if(kutu2==true && ms.mevcut_puan >= kac_puan2 && ms.mevcut_gumus >= kac_gumus1)
		{
			PlayerPrefs.SetInt("gumus",ms.mevcut_gumus - kac_gumus1);
			PlayerPrefs.SetInt("puan",ms.mevcut_puan - kac_puan2);
			PlayerPrefs.SetInt("altin",ms.mevcut_altin + esit_altin1);
			onay_panel.SetActive(false);
			kutu1 = false;
			kutu2 = false;
			kutu3 = false;
			kutu4 = false;
		}
		if(kutu3==true && ms.mevcut_puan >= kac_puan3 && ms.mevcut_gumus >= kac_gumus2)
		{
			PlayerPrefs.SetInt("gumus",ms.mevcut_gumus - kac_gumus2);
			PlayerPrefs.SetInt("puan",ms.mevcut_puan - kac_puan3);
			PlayerPrefs.SetInt("bronz",ms.mevcut_bronz + esit_bronz1);
			onay_panel.SetActive(false);
			kutu1 = false;
			kutu2 = false;
			kutu3 = false;
			kutu4 = false;
		}
		if(kutu4==true && ms.mevcut_puan >= kac_puan4 && ms.mevcut_altin >= kac_altin1)
		{
			PlayerPrefs.SetInt("altin",ms.mevcut_altin - kac_altin1);
			PlayerPrefs.SetInt("puan",ms.mevcut_puan - kac_puan4);
			PlayerPrefs.SetInt("gumus",ms.mevcut_gumus + esit_gumus2);
			onay_panel.SetActive(false);
			kutu1 = false;
			kutu2 = false;
			kutu3 = false;
			kutu4 = false;
		}
	}
	
	/// <summary>
	/// Selects the first offer and shows its cost and yield in the confirmation text. No balance
	/// check happens here; satin_al does it.
	/// </summary>
	public void bronz_gumus()
	{
		kutu1 = true;
		kutu2 = false;
		kutu3 = false;
		kutu4 = false;
		onay_panel.SetActive(true);
		isim = "Bronz";
		isim2 = "Gümüş";
		onay_yazi.text = kac_bronz1+" "+isim+" Madalya ve "+kac_puan1+" Puan "+ " Karşılığında "+esit_gumus1+" adet "+isim2+" Madalya Almak istediğinizden Emin Misiniz?";
	}
	
	public void gumus_altin()
	{
		kutu1 = false;
		kutu2 = true;
		kutu3 = false;
		kutu4 = false;
		onay_panel.SetActive(true);
		isim = "Gümüş";
		isim2 = "Altın";
		onay_yazi.text = kac_gumus1+" "+isim+" Madalya ve "+kac_puan2+" Puan "+" Karşılığında "+esit_altin1+" adet "+isim2+" Madalya Almak istediğinizden Emin Misiniz?";
	}

	public void gumus_bronz()
	{
		kutu1 = false;
		kutu2 = false;
		kutu3 = true;
		kutu4 = false;
		onay_panel.SetActive(true);
		isim = "Gümüş";
		isim2 = "Bronz";
		onay_yazi.text = kac_gumus2+" "+isim+" Madalya ve "+kac_puan3+" Puan "+" Karşılığında "+esit_bronz1+" adet "+isim2+" Madalya Almak istediğinizden Emin Misiniz?";
	}
	
	public void altin_gumus()
	{
		kutu1 = false;
		kutu2 = false;
		kutu3 = false;
		kutu4 = true;
		onay_panel.SetActive(true);
		isim = "Altın";
		isim2 = "Gümüş";
		onay_yazi.text = kac_altin1+" "+isim+" Madalya ve "+kac_puan4+" Puan "+" Karşılığında "+esit_gumus2+" adet "+isim2+" Madalya Almak istediğinizden Emin Misiniz?";
	}

	/// <summary>
	/// Hides the panel and clears the selection, so a later satin_al call writes nothing.
	/// </summary>
	public void panel_kapa()
	{
		onay_panel.SetActive(false);
		kutu1 = false;
		kutu2 = false;
		kutu3 = false;
		kutu4 = false;
	}
	
}
