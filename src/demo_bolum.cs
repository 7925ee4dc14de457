/*
 * Steps through a sequence of panels on key presses, then shows panel 11 once ates_obje_sayisi
 * reaches zero and panel 12 once sg reports a touch with sayac at least 140. A press on panel 12
 * adds 5 to the stored "bronz" count and loads "anamenu". Each ic_sayac flag makes its step happen
 * once, and paneller needs at least 13 entries.
 */
using UnityEngine;

public class demo_bolum : MonoBehaviour {
	public GameObject[] paneller;
	public int sayac;
	public ates_sondur ates;
	public su_gosterge sg;
	int ic_sayac_1;
	int ic_sayac_2;
	int ic_sayac_3;
	public int mevcut_bronz;
	// Use this for initialization
	void Start () {
		sayac = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		mevcut_bronz = PlayerPrefs.GetInt ("bronz");
		// This check comes before the advance below, so the press that reaches panel 10 shows it
		// and only a later press hides it.
		if (Input.anyKeyDown && sayac == 10 && ic_sayac_3 == 0) {
			paneller [sayac].SetActive (false);
			ic_sayac_3 = 1;
		}
		if (Input.anyKeyDown && sayac < 10) {
			sayac = sayac + 1;
			paneller [sayac - 1].SetActive (false);
			paneller [sayac].SetActive (true);
		}
		if (ates.ates_obje_sayisi == 0 && ic_sayac_1 == 0) {
			paneller [11].SetActive (true);
			if (Input.anyKeyDown) {
				paneller [11].SetActive (false);
				ic_sayac_1 = 1;
			}
		}
		if (sg.dokundu_mu == true && sg.sayac >= 140f && ic_sayac_2 == 0) {
			paneller [12].SetActive (true);
			if (Input.anyKeyDown) {
				ic_sayac_2 = 1;
				PlayerPrefs.SetInt ("bronz", mevcut_bronz + 5);  
				DPLoadScreen.Instance.LoadLevel ("anamenu", true, "LoadScreenPressToContinue1");
			}
		}


	}
}
