using UnityEngine;

/// <summary>
/// RequireComponent makes sure the GetComponent call in Start finds an AudioSource.
/// </summary>
[RequireComponent(typeof (AudioSource))]

public class sesicin : MonoBehaviour {

	public AudioClip ambulans;
	public AudioClip ambulans1;
	public AudioClip bosses;
	private AudioSource audio;
	public int sayac;
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource> ();
		sayac = 0;
	}

	// Update is called once per frame
	void Update () {
		// While sayac is 0 bosses is started once, when it is not already the clip.
		if (sayac == 0 && audio.clip != bosses) {
			audio.loop = true;
			audio.volume = 1;
			audio.clip = bosses;
			audio.Play();
		}
	}
	public void ambulanssiren(){
		audio.loop = true;
		audio.volume = 1;
		audio.clip = ambulans;
		audio.Play();


	}
	public void ambulanssiren1(){
		audio.loop = true;
		audio.volume = 1;
		audio.clip = ambulans1;
		audio.Play();


	}

	/// <summary>
	/// Goes through states 0 to 2: a press from 0 plays the first siren, from 1 the second, and
	/// from 2 returns to sayac 0.
	/// </summary>
	public void ses_butonu(){
		if (sayac < 2) {
			sayac += 1;
			if (sayac == 1) {
				ambulanssiren ();
			}
			if (sayac == 2) {
				ambulanssiren1 ();
			}
		}else {
			sayac = 0;
		}
	}
}
