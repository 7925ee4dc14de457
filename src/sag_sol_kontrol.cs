/*
 * Sets the nozzle direction flags from the tag of any trigger entered: "saga_sik" for right,
 * "sola_sik" for left, "su_kes" for cut. Flags hold until the next tagged trigger.
 */
using UnityEngine;

public class sag_sol_kontrol : MonoBehaviour {

	//----------------------------------------
	public bool sag_sik;
	public bool su_kes;
	//----------------------------------------
	void Start () {
		
	}

	void Update () {
		
	}
	//----------------------------------------
	void OnTriggerEnter(Collider col){
		//----------------------------------------
		if (col.gameObject.tag == "saga_sik") {
			sag_sik = true;
			su_kes = false;
		}
		//----------------------------------------
		if (col.gameObject.tag == "sola_sik") {
			sag_sik = false;
			su_kes = false;
		}
		//----------------------------------------
		if (col.gameObject.tag == "su_kes") {
			su_kes = true;
			// Clearing sag_sik here means panzer_nozzle sees a cut with sag_sik false.
			sag_sik = false;
		}
		//----------------------------------------
	}
	//----------------------------------------
}
