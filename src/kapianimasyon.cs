/*
 * Drives four doors, each with a norm, an anim and an anim1 object; Start shows only norm.
 * Entering a trigger tagged kapi1 to kapi4 shows that door's anim object alone. Leaving one tagged
 * kapi11, kapi21, kapi31 or kapi41 adds its anim1 object and starts the matching coroutine, which
 * shows norm alone 3 seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class kapianimasyon : MonoBehaviour {

	public GameObject kapi1anim;
	public GameObject kapi1anim1;
	public GameObject kapi1norm;

	public GameObject kapi2anim;
	public GameObject kapi2anim1;
	public GameObject kapi2norm;

	public GameObject kapi3anim;
	public GameObject kapi3anim1;
	public GameObject kapi3norm;

	public GameObject kapi4anim;
	public GameObject kapi4anim1;
	public GameObject kapi4norm;

	// Use this for initialization
	void Start () {
		kapi1anim.SetActive (false);
		kapi1anim1.SetActive (false);
		kapi1norm.SetActive (true);
		kapi2anim.SetActive (false);
		kapi2anim1.SetActive (false);
		kapi2norm.SetActive (true);
		kapi3anim.SetActive (false);
		kapi3anim1.SetActive (false);
		kapi3norm.SetActive (true);
		kapi4anim.SetActive (false);
		kapi4anim1.SetActive (false);
		kapi4norm.SetActive (true);

	}

	// Update is called once per frame
	void Update () {	
		
	}
	/// <summary>
	/// Enter and exit test different tags, so each door's opening and its return come from two
	/// separate trigger objects.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.CompareTag("kapi1"))
		{
			kapi1anim.SetActive (true);
			kapi1norm.SetActive (false);
			kapi1anim1.SetActive (false);
		}
		if (other.gameObject.CompareTag("kapi2"))
		{
			kapi2anim.SetActive (true);
			kapi2norm.SetActive (false);
			kapi2anim1.SetActive (false);
		}
		if (other.gameObject.CompareTag("kapi3"))
		{
			kapi3anim.SetActive (true);
			kapi3anim1.SetActive (false);
			kapi3norm.SetActive (false);
		}
		if (other.gameObject.CompareTag("kapi4"))
		{
			kapi4anim.SetActive (true);
			kapi4anim1.SetActive (false);
			kapi4norm.SetActive (false);
		}
	}


		/// <summary>
		/// anim is left on here, so anim and anim1 are both active until the coroutine runs.
		/// </summary>
		void OnTriggerExit(Collider other){
			if (other.gameObject.CompareTag ("kapi11")) {
				kapi1anim1.SetActive (true);
				// Starting by name does not stop an earlier run, so two exits within 3 seconds
				// restore the door twice, and an enter in that window is undone when the pending
				// run ends.
				StartCoroutine ("kapi1");
		}
			if (other.gameObject.CompareTag ("kapi21")) {
				kapi2anim1.SetActive (true);
				StartCoroutine ("kapi2");
		}
			if (other.gameObject.CompareTag ("kapi31")) {
				kapi3anim1.SetActive (true);
				StartCoroutine ("kapi3");
		}
			if (other.gameObject.CompareTag ("kapi41")) {
				kapi4anim1.SetActive (true);
				StartCoroutine ("kapi4");
		}
	}

		/// <summary>
		/// Puts door 1 back to closed after 3 seconds; OnTriggerExit starts it with the closing
		/// model.
		/// </summary>
		IEnumerator kapi1(){
		yield return new WaitForSeconds (3f);
		kapi1norm.SetActive (true);
		kapi1anim.SetActive (false);
		kapi1anim1.SetActive (false);
	}

		/// <summary>
		/// Does for door 2 what kapi1 does for door 1; kapi3 and kapi4 do the same for doors 3 and
		/// 4.
		/// </summary>
		IEnumerator kapi2(){
		yield return new WaitForSeconds (3f);
		kapi2norm.SetActive (true);
		kapi2anim.SetActive (false);
		kapi2anim1.SetActive (false);
	}
		IEnumerator kapi3(){
		yield return new WaitForSeconds (3f);
		kapi3norm.SetActive (true);
		kapi3anim.SetActive (false);
		kapi3anim1.SetActive (false);
	}
		IEnumerator kapi4(){
		yield return new WaitForSeconds (3f);
		kapi4norm.SetActive (true);
		kapi4anim.SetActive (false);
		kapi4anim1.SetActive (false);
	}


}
