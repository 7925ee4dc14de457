using UnityEngine;

/// <summary>
/// Tracks whether an enemy is inside the zone around the vehicle.
/// </summary>
public class alan_kontrol : MonoBehaviour {

	//-------------------------
	public bool arac_dokundu_mu;
	//-------------------------
	void Start () {
		
	}

	void Update () {
		
	}
	//-------------------------
	void OnTriggerEnter(Collider temas){
		//-------------------------
		if (temas.gameObject.tag == "akrep") {
			// Only objects tagged "akrep" count; exit clears the flag, so two overlapping enemies
			// are not tracked separately.
			arac_dokundu_mu = true;
		}
		//-------------------------
	}
	//-------------------------
	void OnTriggerExit(Collider temas){
		//-------------------------
		if (temas.gameObject.tag == "akrep") {
			arac_dokundu_mu = false;
		}
		//-------------------------
	}
	//-------------------------
}
