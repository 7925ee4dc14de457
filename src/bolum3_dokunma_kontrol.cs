using UnityEngine;

/// <summary>
/// Sits on a barricade; dokundu turns true when the truck, tagged "toma", touches it.
/// </summary>
public class bolum3_dokunma_kontrol : MonoBehaviour {
	public bool dokundu;
	// Use this for initialization
	void Start () {
		dokundu = false;
	}

	void OnTriggerEnter(Collider temas){
		if (temas.gameObject.tag == "toma") {
			dokundu = true;
		}
	}
}
