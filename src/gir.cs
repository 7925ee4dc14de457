/*
 * Plays a timed intro from Start: a sound at 6 seconds, a swap from harfler to yedek at 8, and at
 * 11 a scene load through DPLoadScreen. The three coroutines run independently, each timed from
 * Start.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class gir : MonoBehaviour {

  
	public GameObject harfler;
	public GameObject yedek;
	public AudioClip bom_sesi;
    AudioSource audio;
    
	// Use this for initialization
	void Start () {
		audio = GetComponent<AudioSource>();
        StartCoroutine("giris");
		StartCoroutine("bom_sesical");
		yedek.SetActive(false);
		harfler.SetActive (true);
		StartCoroutine("animasyon");
	}
	
	// Update is called once per frame
	void Update () {
    }
	
	IEnumerator bom_sesical(){
		yield return new WaitForSeconds(6);
		audio.PlayOneShot(bom_sesi,1);
	}
	
	IEnumerator giris()
    {
        yield return new WaitForSeconds(11);
        // GetInt returns 0 for a missing key, so a first launch takes this branch, zeroes the
        // saved balance and medal counts, and opens "demo" instead of "anamenu".
        if (PlayerPrefs.GetInt("ilkgiris") != 1)
        {
            PlayerPrefs.SetInt("ilkgiris", 1);
            PlayerPrefs.SetInt("puan", 0);
            PlayerPrefs.SetInt("altin", 0);
            PlayerPrefs.SetInt("gumus", 0);
            PlayerPrefs.SetInt("bronz", 0);
			PlayerPrefs.SetInt("direksiyonacik",0);
			DPLoadScreen.Instance.LoadLevel("demo", true, "LoadScreenPressToContinue1");
        }
        else
        {
			
			DPLoadScreen.Instance.LoadLevel("anamenu", true, "LoadScreenPressToContinue1");
        }
		
    }
	
	IEnumerator animasyon()
	{
		yield return new WaitForSeconds(8);
		yedek.SetActive(true);
		harfler.SetActive (false);
	}
	
}
