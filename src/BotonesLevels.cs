/*
 * Tracks whether a UI element is pressed: IsHolding is true between pointer down and pointer up.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

public class BotonesLevels : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

    public UnityEvent OnHold;
    public bool IsHolding = false;


    public void OnPointerDown(PointerEventData eventData)
    {
        IsHolding = true;
    }



    public void OnPointerUp(PointerEventData eventData)
    {
        IsHolding = false;
    }


}
