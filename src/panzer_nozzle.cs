/*
 * Aims the water nozzle rot. Before bb.basarili, two held UI controls rotate it about its local up
 * axis at 100 degrees per second, and the first one held locks out the other. After basarili, the
 * aim follows sag_sol_kontrol flags: right gives -90 yaw with water on, left gives +90, and su_kes
 * points forward with water off. sag_sayac and sol_sayac make each setting apply once per change.
 */
using UnityEngine;

public class panzer_nozzle : MonoBehaviour {

	//----------------------------------------
	public Transform rot;
	public GameObject su_nesnesi;
	public sag_sol_kontrol ssk;
	public float sag_deger;
	public float sol_deger;
	/// <summary>
	/// 1 while the right setting is applied; sol_sayac works the same way for left. Both are 0
	/// after a cut.
	/// </summary>
	public int sag_sayac;
	public int sol_sayac;
	public bolum4_baslangic bb;
	public UIKontrol1 nozzle_sag1;
	public UIKontrol1 nozzle_sol1;
	public bool sagbasili;
	public bool solbasili;

	void Start () {
		//----------------------------------------
		su_nesnesi.SetActive (false);
		rot.transform.rotation = Quaternion.Euler (0,0,0);
		sag_sayac = 0;
		sol_sayac = 0;
		//----------------------------------------
	}
	//----------------------------------------
	void Update () {
		//----------------------------------------
		if (bb.basarili == true) {
			//----------------------------------------
			if (ssk.sag_sik == true && sag_sayac == 0) {
				su_nesnesi.SetActive (true);
				rot.transform.rotation = Quaternion.Euler (0, -90, 0);
				sag_sayac = 1;
				sol_sayac = 0;
			}
			//----------------------------------------
			if (ssk.sag_sik == false && sol_sayac == 0) {
				su_nesnesi.SetActive (true);
				rot.transform.rotation = Quaternion.Euler (0, 90, 0);
				sag_sayac = 0;
				sol_sayac = 1;
			}
			//----------------------------------------
			if (ssk.su_kes == true) {
				//----------------------------------------
				su_nesnesi.SetActive (false);
				// This check runs after the left and right checks so it wins. While su_kes stays
				// true, the left branch runs again each frame, because both counters are 0, and is
				// undone here in the same frame.
				rot.transform.rotation = Quaternion.Euler (0, 0, 0);
				sag_sayac = 0;
				sol_sayac = 0;
				//----------------------------------------
			}
			//----------------------------------------
		//-----------------------------------------
		//-----------------------------------------
		} else {

			// Right rotation applies only while left is not held; sagbasili in turn blocks the
			// left block below.
			if(solbasili == false){
				if (nozzle_sag1.BasiliTutma1) {
					sagbasili = true;
					// 100 degrees per second of scaled time; the left control uses the negative of
					// this.
					rot.transform.Rotate (Vector3.up, Time.deltaTime * 100);
				}
				if (!nozzle_sag1.BasiliTutma1) {
					sagbasili = false;
				}
			}
			//-----------------------------------------
			if(sagbasili == false){
				if (nozzle_sol1.BasiliTutma1) {
					rot.transform.Rotate (Vector3.up, -Time.deltaTime * 100);
					solbasili = true;
				}
				if (!nozzle_sol1.BasiliTutma1) {
					solbasili = false;
				}
			}
			//-----------------------------------------
		}
		//-----------------------------------------
	}
	//----------------------------------------
}
