using UnityEngine;
using UnityEngine.UI;

public class rusvetci_polis : MonoBehaviour
{

	public int rastgele_sayi; //rastgele belirlenen sayı
	public int dakika; //o anki dakika
	public bool denk_geldi; //rusvetçi polis geldimi?
	public GameObject rusvetci_panel;
	public int odul_random; //Rastgele ödülün random sayılarının depolandığı sayı (0=BRONZ,1=GÜMÜŞ,2=ALTIN)
	public int odul_sayi; //Kaç adet ödül çıkacağını belirtiyor
	bool bronz;
	bool gumus;
	bool altin;
	string isim;
	public Text odul_text;
	public int mevcut_bronz; //Oyuncunun elindeki mevcut bronz sayısı
	public int mevcut_gumus; //Oyuncunun elindeki mevcut gümüş sayısı
	public int mevcut_altin; //Oyuncunun elindeki mevcut altın sayısı
	public int puan_random; //Rastgele çıkan puan sayısı
	public int mevcut_puan; //Oyuncunun elindeki mevcut puan sayısı
	public Button kabul_et; //kabul et butonu
	public Text kabul_et_text; //kabul etin içindeki yazı
	string kabul_et_yazisi; //kabul etin ilk yazısı, puan yetince geri gelir
	public int rusvet_sayisi; //oyuncunun kaç defa bu rusvetciyle karşılaştığı
	
	void Awake()
	{

	}

	void Start()
	{
		//Okunan sayının burdaki dakikayla aynı olma ihtimali düşük olduğu için 0 ile 59 arasından seçiyoruz
		rastgele_sayi=Random.Range(0,60);
		denk_geldi=false;
		rusvetci_panel.SetActive(false);
		kabul_et_yazisi=kabul_et_text.text;
		odul_random=Random.Range(0,3);
		// The Random.Range int upper bound is exclusive, so 1 to 4 medals here and 500 to 1000
		// points below.
		odul_sayi=Random.Range(1,5);
		puan_random=Random.Range(500,1001);
		odul_kontrol();
	}

	void Update()
	{
		mevcut_bronz=PlayerPrefs.GetInt("bronz");
		mevcut_altin=PlayerPrefs.GetInt("altin");
		mevcut_gumus=PlayerPrefs.GetInt("gumus");
		mevcut_puan=PlayerPrefs.GetInt("puan");
		rusvet_sayisi=PlayerPrefs.GetInt("rusvet");
		//Random çıkan puan oyuncunun elindeki puandan yüksekse kabul et butonu deaktif olsun
		//Sebeb her dakika rusvet versin deyip random bir sayı çıkartıp örneğin 1000 puan ama biz 300 puanla
		//karşılaştığımız takdirde kabul ettiğimiz zaman puanımız - olucak. 
		if(PlayerPrefs.GetInt("puan")>=puan_random)
		{
			kabul_et.interactable=true;
			kabul_et_text.text=kabul_et_yazisi;
		}
		else
		{
			kabul_et.interactable=false;
			kabul_et_text.text="YETERSiZ PUAN";
		}
	}

	public void reddet()
	{
		rusvetci_panel.SetActive(false);
	}

	/// <summary>
	/// The offer appears only when the random minute equals the current clock minute at the moment
	/// of the check; Start calls this once, so a missed minute means no offer this scene.
	/// </summary>
	public void odul_kontrol()
    {
		dakika=System.DateTime.Now.Minute;
		//Üstte 0-59 arası rastgele seçtirdiğimiz sayı oyunun bu sayfayı okuduğu dakikayla eşitse rusvetçi polis gelsin
		if(rastgele_sayi==dakika)
		{
			denk_geldi=true;
			rusvetci_panel.SetActive(true);

			//Ödül random 0 ise bronz çıkacak demektir
			if(odul_random==0)
			{
				bronz=true;
				gumus=false;
				altin=false;
				isim="BRONZ";
				odul_text.text="BUGÜN ŞANSLı GÜNÜNDESiN. "+puan_random+" PUANA "+odul_sayi+" "+isim+" MADALYA KAZANMAYA NE DERSiN? :))";
			}
			//Ödül random 1 ise gümüş çıkacak demektir
			if(odul_random==1)
			{
				gumus=true;
				bronz=false;
				altin=false;
				isim="GÜMÜŞ";
				odul_text.text="BUGÜN ŞANSLı GÜNÜNDESiN. "+puan_random+" PUANA "+odul_sayi+" "+isim+" MADALYA KAZANMAYA NE DERSiN? :))";
			}
			//Ödül random 2 ise altın çıkacak demektir
			if(odul_random==2)
			{
				altin=true;
				gumus=false;
				bronz=false;
				isim="ALTıN";
				odul_text.text="BUGÜN ŞANSLı GÜNÜNDESiN. "+puan_random+" PUANA "+odul_sayi+" "+isim+" MADALYA KAZANMAYA NE DERSiN? :))";
			}
		}
		//diğer türlü rusvetçi panel görüntülenmez ve denkgeldi falsedir
		else
		{
			denk_geldi=false;
			rusvetci_panel.SetActive(false);
		}

    }

	public void odul_ver()
	{
		// Points are checked again at payment, since the button state may be a frame behind.
		if(PlayerPrefs.GetInt("puan")>=puan_random)
		{
			// The offer counter goes up once per accepted offer, whatever the medal type.
			PlayerPrefs.SetInt("rusvet",rusvet_sayisi+1);
			//bronz
			if(odul_random==0)
			{
				PlayerPrefs.SetInt("puan",mevcut_puan-puan_random);
				PlayerPrefs.SetInt("bronz",mevcut_bronz+odul_sayi);
			}
			//gümüş
			if(odul_random==1)
			{
				PlayerPrefs.SetInt("puan",mevcut_puan-puan_random);
				PlayerPrefs.SetInt("gumus",mevcut_gumus+odul_sayi);
			}
			//altın
			if(odul_random==2)
			{
				PlayerPrefs.SetInt("puan",mevcut_puan-puan_random);
				PlayerPrefs.SetInt("altin",mevcut_altin+odul_sayi);
			}
			rusvetci_panel.SetActive(false);
		}
	}

	/// <summary>
	/// Reroll only narrows the minute to 10 to 19 and allows up to 5 medals, unlike Start; the
	/// point price is kept.
	/// </summary>
	public void degistir()
	{
		//her verdiğinde random a beirtiliyor bunlar tekrar
		rastgele_sayi=Random.Range(10,20);
		//Ödül random 0 ise bronz çıkacak demektir
		odul_random=Random.Range(0,3);
		odul_sayi=Random.Range(1,6);		//Kaç adet ödül çıkacağını belirtiyor
		
	}
}
