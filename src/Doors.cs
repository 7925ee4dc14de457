using UnityEngine;

public class Doors : MonoBehaviour {

	private Animator animator;
	private bool doorOpen;
	// Use this for initialization
	void Start () {
		doorOpen = false;
		animator = GetComponent<Animator>();
	}
	
	void OnTriggerEnter(Collider col){
		// Only colliders tagged "toma" open the door; other objects entering are ignored.
		if (col.gameObject.tag == "toma") {
			doorOpen = true;
			DoorControl("Open");
		}
	}
	
	void OnTriggerExit(Collider col){
		// Close is sent only after an Open, and only when the truck leaves, so the Close trigger
		// never fires on a closed door.
		if (doorOpen && col.gameObject.tag == "toma") {
			doorOpen = false;
			DoorControl("Close");
        }
	}
	
    void DoorControl(string direction){
		animator.SetTrigger(direction);
	}
		
}
