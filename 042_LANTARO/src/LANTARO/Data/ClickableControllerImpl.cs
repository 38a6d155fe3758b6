/*
 * Base for controllers that forward a Clickable's pointer events to overridable hooks. Subclasses
 * turn click tracking (click, pointer down, pointer up) and hover tracking (enter, exit) on or off
 * through two properties, and each change re-syncs the listeners on the serialized clickable.
 * Initialization syncs the listeners from the current flags. Disposal clears both flags before
 * syncing, so no listener stays attached. Clicks are split into single and double clicks by the
 * event's click count.
 */
namespace LANTARO.Data
{
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

public abstract class ClickableControllerImpl<T> : ControllerImplementation<T>
where T : class, IViewComponent
{
[SerializeField]
protected Clickable clickable = default;
/// <summary>
/// Both flags start off, so no listener is attached until a subclass enables tracking. Enabling one
/// before initialization already subscribes if the clickable is assigned.
/// </summary>
private bool trackClickEvents = false;
private bool trackHoverEvents = false;
/// <summary>
/// Turning these on or off subscribes to or unsubscribes from the clickable's events at once.
/// </summary>
protected bool IsClickEnabled
{
    get => trackClickEvents;
    set
    {
        trackClickEvents = value;
        UpdateClickHandlers();
    }
}
protected bool IsHoverEnabled
{
    get => trackHoverEvents;
    set
    {
        trackHoverEvents = value;
        UpdateHoverHandlers();
    }
}
protected virtual void OnPointerDown(PointerEventData eventData) { }
protected virtual void OnPointerUp(PointerEventData eventData) { }
protected virtual void OnPointerEnter(PointerEventData eventData) { }
protected virtual void OnPointerExit(PointerEventData eventData) { }
protected virtual void OnClick(PointerEventData eventData) { }
protected virtual void OnDoubleClick(PointerEventData eventData) { }
protected virtual void OnBeginDrag(PointerEventData eventData) { }
protected virtual void OnEndDrag(PointerEventData eventData) { }
/// <summary>
/// Applies flags set before initialization; with both flags off this only removes listeners.
/// </summary>
protected override void OnInitialize()
{
    UpdateClickHandlers();
    UpdateHoverHandlers();
}
protected override void OnDispose()
{
    trackClickEvents = false;
    trackHoverEvents = false;
    UpdateClickHandlers();
    UpdateHoverHandlers();
}
/// <summary>
/// Each Update method removes its handlers, then adds them back while the events are tracked,
/// so a handler is never added twice.
/// </summary>
private void UpdateClickHandlers()
{
    // With no clickable assigned nothing is subscribed, and the flag takes effect only on a later
    // sync once one is present.
    if (clickable == null)
    {
        return;
    }
    clickable.Clicked.RemoveListener(OnClickableClicked);
    clickable.PointerDown.RemoveListener(OnPointerDown);
    clickable.PointerUp.RemoveListener(OnPointerUp);
    if (trackClickEvents)
    {
        clickable.Clicked.AddListener(OnClickableClicked);
        clickable.PointerDown.AddListener(OnPointerDown);
        clickable.PointerUp.AddListener(OnPointerUp);
    }
}
private void UpdateHoverHandlers()
{
    UpdateHoverEnterHandler();
    UpdateHoverExitHandler();
}
private void UpdateHoverEnterHandler()
{
    if (clickable == null)
    {
        return;
    }
    clickable.PointerEntered.RemoveListener(OnPointerEnter);
    if (trackHoverEvents)
    {
        clickable.PointerEntered.AddListener(OnPointerEnter);
    }
}
private void UpdateHoverExitHandler()
{
    if (clickable == null)
    {
        return;
    }
    clickable.PointerExited.RemoveListener(OnPointerExit);
    if (trackHoverEvents)
    {
        clickable.PointerExited.AddListener(OnPointerExit);
    }
}
/// <summary>
/// The second click in a row counts as a double click.
/// </summary>
private void OnClickableClicked(PointerEventData eventData)
{
    // Only a click count of exactly 2 is a double click; a third rapid click (count 3) goes to
    // OnClick again.
    if (eventData.clickCount == 2)
    {
        OnDoubleClick(eventData);
    }
    else
    {
        OnClick(eventData);
    }
}
}
}
