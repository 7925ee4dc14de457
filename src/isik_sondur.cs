using UnityEngine;

/// <summary>
/// Sets the intensity of every Light found at start to zero.
/// </summary>
public class isik_sondur : MonoBehaviour {

	private Light[] lights;

	// Use this for initialization
	void Start () {

		// Only active lights existing when Start runs are found; lights created later keep their
		// intensity.
		lights = FindObjectsOfType(typeof(Light)) as Light[];

		foreach (Light l in lights)
		{
			l.intensity = 0f;
			Debug.Log(l);
		}
	}

	// Update is called once per frame
	void Update () {
		
	}
}
