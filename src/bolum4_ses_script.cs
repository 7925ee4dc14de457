/*
 * Plays kesik_anons over and over. Once scene bolum4 has run past max_sure seconds, it plays after
 * about min_sure more seconds and then again every min_sure seconds.
 */
using UnityEngine;

public class bolum4_ses_script : MonoBehaviour {
	public AudioClip kesik_anons;
	AudioSource source;
	public float sure;
	public bool oldu;
	public float max_sure;
	public float min_sure;
	// Use this for initialization
	void Start () {
		source = gameObject.AddComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevelName == "bolum4" && !oldu) {
			if (sure <= max_sure) {
				sure += Time.deltaTime;
			} else {
				sure = 0;
				oldu = true;
			}
		}
		// oldu is never cleared, so playback goes on whatever scene is loaded later.
		if (oldu) {
			if (sure <= min_sure) {
				sure += Time.deltaTime;
			} else {
				sure = 0;
				source.PlayOneShot (kesik_anons, 1);
			}
		}
	}
}
