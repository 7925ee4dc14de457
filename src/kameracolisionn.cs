using UnityEngine;

/// <summary>
/// Has no behaviour; it only holds a component name.
/// </summary>
public class kameracolisionn : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
