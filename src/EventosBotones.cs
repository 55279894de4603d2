using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine;

/// <summary>
/// Tracks whether a UI button is being held. Entering counts as a press and leaving as a release,
/// so a finger that slides onto the button also holds it.
/// </summary>
public class EventosBotones : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
    public UnityEvent OnHold;
    public bool IsHolding; 


    //Funciones OnPointerDown, al pulsar se activa OnPointerUp al soltar y si pierde el cursor se activa onexit

    public void OnPointerDown(PointerEventData eventData)
    {
        IsHolding = true;
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        IsHolding = false;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        IsHolding = true;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        IsHolding = false;
    }
}
