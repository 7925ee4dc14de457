/*
 * After bolum4_baslangic sets basarili, counts down mudahele_suresi1 and shows it in whole
 * seconds. It then drives two vehicles: ah runs until its sayac is 11, and ah1 is started once,
 * two seconds later, and held until its sayac is 7. Every frame it also shows the stored fire
 * count times six.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class bolum4_karakter : MonoBehaviour {

	//----------------------------------------
	public Text mudahele_sayisi;
	public Text mudahele_suresi;
	public float mudahele_suresi1;
	public arac_hareket ah;
	public arac_hareket ah1;
	public bolum4_baslangic bb;
	/// <summary>
	/// Starts at 1 so grup2 is scheduled only once; it then becomes 2.
	/// </summary>
	private int ic_sayac;
	//----------------------------------------
	IEnumerator grup2()
	{
		yield return new WaitForSeconds (2.0f);  
		ah1.go = true;
	}
	//----------------------------------------
	void Start () {
		//----------------------------------------
		ic_sayac = 1;
	}
	
	void Update () {
		//----------------------------------------
		mudahele_sayisi.text = "" + PlayerPrefs.GetInt("ates_obje_sayisi") *6;
		//----------------------------------------
		if(bb.basarili == true){
			//----------------------------------------
			if (mudahele_suresi1 > 0) {
				//----------------------------------------
				mudahele_suresi1 -= Time.deltaTime;
				//----------------------------------------
				mudahele_suresi.text = "" + (int)mudahele_suresi1;
				//----------------------------------------
			} else{
				//----------------------------------------
				mudahele_suresi.text = "";
				//----------------------------------------
				if(ah.sayac == 11){
					// ah is stopped only while its sayac equals 11; at any other value go is
					// forced true every frame.
					ah.go = false;
				} else{
					ah.go = true;
				}
				//----------------------------------------
				if(ah1.sayac == 7){
					// Once ah1.sayac reaches 7, this branch takes priority. Before that, ah1 is
					// only started by the delayed coroutine.
					ah1.go = false;
				} else if(ic_sayac == 1){
					ic_sayac = 2;
					//----------------------------------------
					StartCoroutine ("grup2");
					//----------------------------------------
				}
				//----------------------------------------				
			}
			//----------------------------------------
		}
		//----------------------------------------
	}
	//----------------------------------------
}
