/*
 * Toggles a GameObject and a button's look together: cakar_butonuna_at flips cakar_acik, and every
 * frame Update shows or hides cakar_nesne and sets the button's override sprite to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class cakar_lamba : MonoBehaviour {
	public Button cakar_bt;
	public Sprite cakar_aktif;
	public Sprite cakar_pasif;
	public GameObject cakar_nesne;
	public bool cakar_acik;
	
	// Use this for initialization
	void Start () {
		cakar_acik = false;
		cakar_nesne.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if (cakar_acik == true) {
			cakar_nesne.SetActive (true);
			cakar_bt.image.overrideSprite = cakar_aktif;
		} else {
			cakar_nesne.SetActive (false);
			cakar_bt.image.overrideSprite = cakar_pasif;
		}

	}
	/// <summary>
	/// Only flips the flag; the object and sprite change on the next Update.
	/// </summary>
	public void cakar_butonuna_at()
	{
		if (cakar_acik == true) {
			cakar_acik = false;
		} else {
			cakar_acik = true;
		}
	}
}
