/*
 * Counts "akrep"-tagged objects inside this trigger and publishes whether any are present as
 * arac_dokundu_mu, which akrep_cani reads to drain health.
 */
using UnityEngine;

public class alan_kontrol : MonoBehaviour {

	//-------------------------
	public bool arac_dokundu_mu;
	private int icerideki;
	//-------------------------
	void Start () {
		
	}

	void Update () {
		
	}
	//-------------------------
	void OnTriggerEnter(Collider temas){
		//-------------------------
		if (temas.gameObject.tag == "akrep") {
			// Only objects tagged "akrep" count; the flag clears when the last one inside leaves.
			icerideki += 1;
			arac_dokundu_mu = true;
		}
		//-------------------------
	}
	//-------------------------
	void OnTriggerExit(Collider temas){
		//-------------------------
		if (temas.gameObject.tag == "akrep") {
			icerideki -= 1;
			// Example: with two inside, one exit leaves the count at 1 and the flag stays true.
			arac_dokundu_mu = icerideki > 0;
		}
		//-------------------------
	}
	//-------------------------
}
