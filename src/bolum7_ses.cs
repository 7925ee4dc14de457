/*
 * Plays ses1 and ses2 once each at volume 0.7, after ses1_sure and ses2_sure whole seconds from
 * Start. Two independent coroutines do this, so the shorter delay plays first and equal delays
 * overlap.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class bolum7_ses : MonoBehaviour {

	public int ses1_sure;
	public int ses2_sure;
	public AudioClip ses1;
	public AudioClip ses2;
	private AudioSource audio;

	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource> ();
		StartCoroutine ("ses1_cal");
		StartCoroutine ("ses2_cal");
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	IEnumerator ses1_cal(){
		yield return new WaitForSeconds (ses1_sure);
		audio.PlayOneShot (ses1, 0.7f);
	}
	IEnumerator ses2_cal(){
		yield return new WaitForSeconds (ses2_sure);
		audio.PlayOneShot (ses2, 0.7f);
	}
}
