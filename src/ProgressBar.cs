using UnityEngine;
using UnityEngine.UI;

public class ProgressBar : MonoBehaviour {

	Slider slider;

	// Use this for initialization
	void Start () {
	
		slider = GetComponent<Slider> ();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Follows the loader's progress every frame.
		slider.value = (float)DPLoadScreen.Instance.Progress;
	
	}
}
