/*
 * Plays one of two clips on request. Each call destroys the current AudioSource and adds a fresh
 * one before PlayOneShot, so the old source and any clip still sounding on it are removed.
 */
using UnityEngine;

public class cakar_ses : MonoBehaviour {
	public AudioClip cakar1;
	public AudioClip cakar2;
	AudioSource source;
	// Use this for initialization
	void Start () {
		source = gameObject.AddComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void cakar1_cal()
	{
		Destroy (source);
		source = gameObject.AddComponent<AudioSource> ();
		source.PlayOneShot (cakar1, 1.0f);
		source.volume = 1.0f;
	}
	public void cakar2_cal()
	{
		Destroy (source);
		source = gameObject.AddComponent<AudioSource> ();
		source.PlayOneShot (cakar2, 1.0f);
		source.volume = 1.0f;
	}
}
