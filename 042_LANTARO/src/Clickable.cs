/*
 * Turns the EventSystem's pointer callbacks on this object into signals: each handler passes its
 * event data unchanged to its own EventSignal, so listeners subscribe to a field instead of
 * implementing the handler interfaces.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Relays the pointer events that reach its object: clicks, presses and hovers.
/// </summary>
public class Clickable : MonoBehaviour, IPointerClickHandler, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
{
	/// <summary>
	/// The signals are readonly and built with the component, so every subscriber always holds the
	/// same instance.
	/// </summary>
	public readonly EventSignal<PointerEventData> Clicked = new EventSignal<PointerEventData>();

	public readonly EventSignal<PointerEventData> PointerDown = new EventSignal<PointerEventData>();

	public readonly EventSignal<PointerEventData> PointerUp = new EventSignal<PointerEventData>();

	public readonly EventSignal<PointerEventData> PointerEntered = new EventSignal<PointerEventData>();

	public readonly EventSignal<PointerEventData> PointerExited = new EventSignal<PointerEventData>();

	/// <summary>
	/// Unity calls this only when press and release land on the same object, after PointerDown and
	/// PointerUp.
	/// </summary>
	public void OnPointerClick(PointerEventData eventData)
	{
		Clicked.Invoke(eventData);
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		PointerDown.Invoke(eventData);
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		PointerUp.Invoke(eventData);
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		PointerEntered.Invoke(eventData);
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		PointerExited.Invoke(eventData);
	}
}
