using UnityEngine;

/// <summary>
/// Replaces the cursor with cursorTexture when the scene starts.
/// </summary>
public class mause : MonoBehaviour {
	public Texture2D cursorTexture;
	public CursorMode cursorMode = CursorMode.Auto;
	public Vector2 hotSpot = Vector2.zero;
	// Use this for initialization
	void Start () {

		Cursor.SetCursor(cursorTexture, hotSpot, cursorMode);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
