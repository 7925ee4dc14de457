using UnityEngine;

/// <summary>
/// Minimap camera: keeps its height and follows the target's x and z.
/// </summary>
public class miniCameraScript : MonoBehaviour {

	public Transform MiniMapTarget;

	void Update () {
		transform.position = new Vector3 (MiniMapTarget.position.x, transform.position.y, MiniMapTarget.position.z);
	}
}
