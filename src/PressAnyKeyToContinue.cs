/*
 * Shows a prompt when DPLoadScreen raises its waiting event, then calls ActivateScene on the first
 * key press. The event handler sets sceneIsReady, which Update polls; once it is set, Update turns
 * donus off every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class PressAnyKeyToContinue : MonoBehaviour {

	Text text;
    public GameObject donus;
	bool sceneIsReady;

	// Use this for initialization
	void Start () {
	
		text = GetComponent<Text> ();
		text.enabled = false;

		Time.timeScale = 1;

		DPLoadScreen.Instance.OnStartWaitingEventToActivateScene += delegate() {
			
			text.enabled = true;
			sceneIsReady = true;
            donus.SetActive(true);
		};
	
	}
	
	// Update is called once per frame
	void Update () {
       
        if (sceneIsReady)
        {
            donus.SetActive(false);            
        }

		if (sceneIsReady && Input.anyKeyDown) {
			
			
			DPLoadScreen.Instance.ActivateScene();
			
		}
	
	}
}
