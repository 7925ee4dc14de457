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
		// The text truncates toward zero, so "0" shows for the last second; below zero the else
		// takes over.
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
