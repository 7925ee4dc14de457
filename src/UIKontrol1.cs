using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A hold-down button: BasiliTutma1 is true from pointer down to pointer up.
/// </summary>
public class UIKontrol1 : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	public bool BasiliTutma1;

	public void OnPointerDown(PointerEventData eventData){
		BasiliTutma1 = true;
	}

	public void OnPointerUp(PointerEventData eventData){
		BasiliTutma1 = false;
	}
}
