/*
 * Switches the driving controls between the direksiyonobje and butonobje objects and stores the
 * choice in PlayerPrefs as direksiyonacik; sayac 1 means direksiyonobje and 2 means butonobje.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class kontroldegistir : MonoBehaviour {
	public int sayac;

	public Button kontrol_button;
	public Sprite direksiyon;
	public Sprite butonlar;

	public GameObject butonobje;
	public GameObject direksiyonobje;

	public bool kod_burda;
	// Use this for initialization
	void Awake () {

		// A missing key reads 0, giving butonobje; any value other than 0 or 1 keeps sayac from
		// the inspector.
		if (PlayerPrefs.GetInt ("direksiyonacik") == 0) {
			sayac = 2;
			butonobje.SetActive (true);
			direksiyonobje.SetActive (false);
			kontrol_button.image.overrideSprite = butonlar;
			kod_burda = true;
		}
		else if (PlayerPrefs.GetInt ("direksiyonacik") == 1) {
			sayac = 1;
			butonobje.SetActive (false);
			direksiyonobje.SetActive (true);
			kontrol_button.image.overrideSprite = direksiyon;
		}

	}

	// Update is called once per frame
	void Update () {
		// This runs every frame, so the choice is written to PlayerPrefs continuously, and any
		// sayac other than 1 counts as butonobje.
		if (sayac == 1) {
			PlayerPrefs.SetInt ("direksiyonacik", 1);
			butonobje.SetActive (false);
			direksiyonobje.SetActive (true);
			kontrol_button.image.overrideSprite = direksiyon;
		} else {
			PlayerPrefs.SetInt ("direksiyonacik", 0);
			butonobje.SetActive (true);
			direksiyonobje.SetActive (false);
			kontrol_button.image.overrideSprite = butonlar;
		}
	}
	public void degistir(){
		if (sayac == 1) {
			sayac = 2;

		} else {
			sayac = 1;
		}
	}
}
