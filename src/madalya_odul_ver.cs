/*
 * Grants a medal reward, and hides itself for a level already marked as passed. Start compares the
 * loaded scene name with bolum1 to bolum8 and deactivates the object when the matching
 * bolumN_basarili PlayerPrefs key is 1. madalya_odulu_ver adds kac_tane medals to the stored count
 * of each kind whose flag is set, and shows the amount and the sprite.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class madalya_odul_ver : MonoBehaviour {

	public int kac_tane;
	public Text kac_adet;
	public Image odul_resim;
	public Sprite bronz_resim;
	public Sprite gumus_resim;
	public Sprite altin_resim;

	public bool bronz;
	public bool gumus;
	public bool altin;

	// Use this for initialization
	void Start () {
	if(Application.loadedLevelName=="bolum1" && PlayerPrefs.GetInt("bolum1_basarili")==1 )
		{
				this.gameObject.SetActive (false);
		}

		else if(Application.loadedLevelName=="bolum2" && PlayerPrefs.GetInt("bolum2_basarili")==1)
		{		
			this.gameObject.SetActive (false);
		}

		else if(Application.loadedLevelName=="bolum3" && PlayerPrefs.GetInt("bolum3_basarili")==1)
		{
			this.gameObject.SetActive (false);
		}

		else if(Application.loadedLevelName=="bolum4" && PlayerPrefs.GetInt("bolum4_basarili")==1)
		{
			this.gameObject.SetActive (false);
		}

		else if(Application.loadedLevelName=="bolum5" && PlayerPrefs.GetInt("bolum5_basarili")==1)
		{
			this.gameObject.SetActive (false);
		}

		else if(Application.loadedLevelName=="bolum6" && PlayerPrefs.GetInt("bolum6_basarili")==1)
		{
			this.gameObject.SetActive (false);
		}

		else if(Application.loadedLevelName=="bolum7" && PlayerPrefs.GetInt("bolum7_basarili")==1)
		{
			this.gameObject.SetActive (false);
		}

		else if(Application.loadedLevelName=="bolum8" && PlayerPrefs.GetInt("bolum8_basarili")==1)
		{
			this.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// The flags are checked independently. If more than one is true, each of those kinds gets
	/// kac_tane, and the sprite ends as the last one set, gold over silver over bronze. Example:
	/// kac_tane 3 with 5 stored bronze saves bronz 8.
	/// </summary>
	public void madalya_odulu_ver()
	{
		kac_adet.text = kac_tane +" X ";
		if(bronz==true)
		{
			odul_resim.overrideSprite = bronz_resim;
			PlayerPrefs.SetInt("bronz",PlayerPrefs.GetInt("bronz")+kac_tane);
		}
		
		if(gumus==true)
		{
			odul_resim.overrideSprite = gumus_resim;
			PlayerPrefs.SetInt("gumus",PlayerPrefs.GetInt("gumus")+kac_tane);
		}
		
		if(altin==true)
		{
			odul_resim.overrideSprite = altin_resim;
			PlayerPrefs.SetInt("altin",PlayerPrefs.GetInt("altin")+kac_tane);
		}
	}

	/// <summary>
	/// Waits one second of scaled time, then sets timeScale to 0, which freezes scaled time until
	/// something sets it back.
	/// </summary>
	IEnumerator zamani_durdur()
	{
		yield return new WaitForSeconds (1.0f);
		Time.timeScale = 0;
	}



}
