/*
 * Drives a slider from DPLoadScreen's progress: LoadAsync hooks show and hide handlers to the
 * start and end events, then calls LoadLevelAddictive; Update copies Progress every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExampleAddictive : MonoBehaviour {

	Slider slider;

	// Use this for initialization
	void Start () {

		slider = GetComponent<Slider> ();
		slider.gameObject.SetActive (false);
	
	}

	public void LoadAsync () {

		DPLoadScreen.Instance.OnStartLoadEventAddictive += delegate() {
			slider.gameObject.SetActive(true);
		};
		DPLoadScreen.Instance.OnEndLoadEventAddictive += delegate() {
			
			slider.gameObject.SetActive(false);
			
		};
		DPLoadScreen.Instance.LoadLevelAddictive ("AddictiveScene");


	}
	void Update () {
		slider.value = (float)DPLoadScreen.Instance.Progress;

	}

}
