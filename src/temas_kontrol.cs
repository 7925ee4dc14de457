using UnityEngine;

/// <summary>
/// Sits on the refill point and passes contact with the truck, tagged "toma", to su_gosterge every
/// frame.
/// </summary>
public class temas_kontrol : MonoBehaviour {
	public bool dokundu;
	public su_gosterge sg;
	// Use this for initialization
	void Start () {
		dokundu = false;
	}
	
	// Update is called once per frame
	void Update () {
		sg.dokundu_mu = dokundu;
	}
	void OnTriggerEnter(Collider temas){
		if (temas.gameObject.tag == "toma") {
			dokundu = true;
		}
	}
	/// <summary>
	/// Leaving the refill point cancels the running refill and allows the prompt to show again next
	/// time.
	/// </summary>
	void OnTriggerExit(Collider temas){
		if (temas.gameObject.tag == "toma") {
			dokundu = false;
			sg.su_doldur_evet_tiklandi = false;
			sg.ic_sayac = 0;
		}
	}

}
