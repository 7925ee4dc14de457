using UnityEngine;
using UnityEngine.UI;

public class sayac_canvas : MonoBehaviour
{

	public float sayac;
	public Text sayac_text;
	public GameObject canvas;
	public GameObject minimap;

	void Start()
	{
		canvas.SetActive(false);
		minimap.SetActive(false);
	}

	void Update()
	{
		// The text truncates toward zero, so "0" shows for the last second and also while sayac is
		// between -1 and 0 is never reached since the else takes over below zero.
		if(sayac>=0)
		{
			sayac=sayac-Time.deltaTime;
			sayac_text.text=""+(int)sayac;
		}
		else
		{
			//ad kapat
			this.gameObject.SetActive(false);

			//canvası aç
			canvas.SetActive(true);

			minimap.SetActive(true);
		}
	}

}
