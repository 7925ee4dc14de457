using UnityEngine;
using UnityEngine.UI;

public class anamenusayac : MonoBehaviour {

	public GameObject sayac_panel;

	//ekran resimleri
	public Image kodsayiresim;
	public Image kodsatirresim;
	public Image modelresim;

	//sayılar
	public int kodsatir;
	private float kodsatir1;
	public int kodsayi;
	private float kodsayi1;
	public int modelsayi;
	private float modelsayi1;

	//ekran textleri
	public Text kodsayizaman;
	public Text kodsatirzaman;
	public Text modelzaman;
	//ekran textleri

	public bool acik;

	public tamekran te;

	// Use this for initialization
	void Start () {

		sayac_panel.SetActive (false);
		acik = false;

	}

	public void panel_ac_kapa(){
		if (acik==true) {
			acik=false;
		}
		else{
			acik=true;
			// An ad is shown only when the panel opens, not when it closes.
			te.reklam_goster();
		}
	}

	// Update is called once per frame
	void Update () {

		if (acik==true) {
			sayac_panel.SetActive(true);
		}
		else{
			sayac_panel.SetActive(false);
		}

		if (acik==true) {//panel açılır açılmaz sayılar sayı sayı artmaya başlar
			
			if((int)kodsayi1!=kodsayi){
				// Counting stops once the value reaches the total; it is held there, never past it.
				if((int)kodsayi1<=kodsayi){
					// Rates are per second, so a total of 79 fills in about one second.
					kodsayi1 =Mathf.Min(kodsayi1+Time.deltaTime*79, kodsayi);
					kodsayiresim.fillAmount=kodsayi1/kodsayi;
					kodsayizaman.text = string.Empty + (int)kodsayi1;
				}
			}

			if((int)kodsatir1!=kodsatir){
				if((int)kodsatir1<=kodsatir){
					kodsatir1 =Mathf.Min(kodsatir1+Time.deltaTime*10968, kodsatir);
					kodsatirresim.fillAmount=kodsatir1/kodsatir;
					kodsatirzaman.text = string.Empty + kodsatir1.ToString("N0");
				}
			}

			if((int)modelsayi1!=modelsayi){
				if((int)modelsayi1<=modelsayi){
					modelsayi1 =Mathf.Min(modelsayi1+Time.deltaTime*37, modelsayi);
					modelresim.fillAmount=modelsayi1/modelsayi;
					modelzaman.text = string.Empty + (int)modelsayi1;
				}
			}

		}
		else{
			// Closing zeroes all progress, so the next opening replays the count from zero.
			kodsayi1=0;kodsatir1=0;
			if(acik==false){
				modelsayi1=0;
			}
			
		}

	}
}
