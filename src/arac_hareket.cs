using UnityEngine;

/// <summary>
/// Moves a vehicle or group along its route while go is true; sayac counts the points reached.
/// </summary>
public class arac_hareket : MonoBehaviour {

	//----------------------------------------
	public Transform[] noktalar;
	public float hiz;
	public bool go;
	public int sayac;
	//----------------------------------------
	void Start () {
		sayac = 0;
	}

	void Update () {
		//----------------------------------------
		if (go == true && sayac < noktalar.Length) {
			transform.position = Vector3.MoveTowards (transform.position, noktalar [sayac].position, hiz * Time.deltaTime);
			if (transform.position == noktalar [sayac].position) {
				sayac = sayac + 1;
			}
		}
		//----------------------------------------
	}
}
