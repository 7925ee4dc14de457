using UnityEngine;

/// <summary>
/// One fire or crowd: put out after sonme_suresi seconds while the water is on and touching it, and
/// lowers the shared count in preferences.
/// </summary>
public class ates_sondur : MonoBehaviour {

	//--------------------
	public su_gosterge sg;
	private GameObject[] ates;
	public int ates_obje_sayisi;
	public float sonme_suresi;
	public bool su_acik_mi;
	public bool temas_gerceklesti;
	public bool sonmeye_basla;

	//--------------------
	void Start () {
		//--------------------
		ates = GameObject.FindGameObjectsWithTag ("ates");
		// Every fire's Start writes this same figure, so it counts the objects tagged ates that
		// are active when Start runs; untagged crowds are never counted.
		ates_obje_sayisi = ates.Length;
		PlayerPrefs.SetInt ("ates_obje_sayisi", ates_obje_sayisi);
		//--------------------
	}
	//--------------------
	void Update () {
		//--------------------
		ates_obje_sayisi = PlayerPrefs.GetInt ("ates_obje_sayisi");
		su_acik_mi = sg.su_acik;
		sonmeye_basla = su_acik_mi == true && temas_gerceklesti == true;
		//--------------------
		if (sonmeye_basla == true && sonme_suresi > 0) {
			// Progress is kept when water or contact stops: with 2 s, 1 s of soaking, contact
			// lost, then 1 s more puts it out.
			sonme_suresi -= Time.deltaTime;
			if (sonme_suresi <= 0) {
				ates_obje_sayisi -= 1;
				PlayerPrefs.SetInt ("ates_obje_sayisi", ates_obje_sayisi);
				gameObject.SetActive (false);
			}
		}
		//--------------------
	}
	//--------------------
	void OnTriggerEnter(Collider temas){
		if(temas.gameObject.tag == "su"){
			temas_gerceklesti = true;
		}
	}
	//--------------------
	void OnTriggerExit(Collider temas){
		if(temas.gameObject.tag == "su"){
			temas_gerceklesti = false;
		}
	}
	//--------------------
}
