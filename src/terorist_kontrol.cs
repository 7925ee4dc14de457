/*
 * Handles one enemy. At Start every instance counts "terorist"-tagged objects and writes that
 * count to the shared PlayerPrefs key. An enemy dies after olme_suresi runs out while it is in
 * "ates_menzil" and sm.mermi_basildi is set, or at once on "ejder" contact. On death it screams
 * and decrements the shared key once; akrep_cani reads that key for success.
 */
using UnityEngine;

public class terorist_kontrol : MonoBehaviour {

	//--------------------
	public serbestmod sm;
	private GameObject[] terorist;
	public int terorist_obje_sayisi;
	public int can;
	public bool ates_dokundu;
	public float olme_suresi;
	/// <summary>
	/// 1 while alive, 2 after death, so each enemy decrements the shared count once.
	/// </summary>
	private int terorist_obje_sayisi_durumu;
	public AudioClip ciglik_sesi;
	private AudioSource source;

	//--------------------
	void Start () {
		//--------------------
		source = gameObject.AddComponent<AudioSource>();
		//--------------------
		terorist = GameObject.FindGameObjectsWithTag ("terorist");
		terorist_obje_sayisi = terorist.Length;
		// Every instance writes the same total, so the order of their Start calls does not matter.
		PlayerPrefs.SetInt ("terorist_obje_sayisi", terorist_obje_sayisi);
		terorist_obje_sayisi_durumu = 1;
		//--------------------
	}
	//--------------------
	void Update () {
		//--------------------
		terorist_obje_sayisi = PlayerPrefs.GetInt ("terorist_obje_sayisi");
		//--------------------
		if (sm.mermi_basildi == true && ates_dokundu == true && olme_suresi > 0) {
			// The timer runs only while all three conditions hold and stops at or just below zero.
			olme_suresi -= Time.deltaTime;
		}
		//--------------------
		if (olme_suresi <= 0 && terorist_obje_sayisi_durumu == 1) {
			// Only timer deaths tip the enemy over by -90 degrees about world X; "ejder" deaths do
			// not. If olme_suresi is set to 0 or less, this happens on the first Update.
			gameObject.transform.Rotate (-90, 0, 0, Space.World);
			source.PlayOneShot(ciglik_sesi, 1.0f);
			terorist_obje_sayisi_durumu = 2;
			// Uses the value read at the top of this Update, so deaths already stored by other
			// enemies are included.
			terorist_obje_sayisi -= 1;
			PlayerPrefs.SetInt ("terorist_obje_sayisi", terorist_obje_sayisi);
		}
		//--------------------
	}
	//--------------------
	void OnTriggerEnter(Collider temas){
		//--------------------
		if(temas.gameObject.tag == "ates_menzil"){
			// Staying inside this range lets the death timer run.
			ates_dokundu = true;
		}
		//--------------------
		if(temas.gameObject.tag == "ejder" && terorist_obje_sayisi_durumu == 1){
			source.PlayOneShot(ciglik_sesi, 1.0f);
			terorist_obje_sayisi_durumu = 2;
			// Read again: another enemy may have died since this one's last Update.
			terorist_obje_sayisi = PlayerPrefs.GetInt ("terorist_obje_sayisi") - 1;
			PlayerPrefs.SetInt ("terorist_obje_sayisi", terorist_obje_sayisi);
		}
		//--------------------
	}
	//--------------------
	void OnTriggerExit(Collider temas){
		//--------------------
		if(temas.gameObject.tag == "ates_menzil"){
			ates_dokundu = false;
		}
		//--------------------
	}
	//--------------------
}
