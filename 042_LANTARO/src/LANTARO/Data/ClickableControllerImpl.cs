namespace LANTARO.Data
{
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;

/// <summary>
/// Base for controllers whose view exposes a serialized Clickable; T must be a reference type
/// implementing IViewComponent.
/// </summary>
public abstract class ClickableControllerImpl<T> : ControllerImplementation<T>
where T : class, IViewComponent
{
[SerializeField]
protected Clickable clickable = default;
private bool trackClickEvents = false;
private bool trackHoverEvents = false;
protected bool IsClickEnabled
{
    get => false;
    set { }
}
protected bool IsHoverEnabled
{
    get => false;
    set { }
}
/// <summary>
/// Pointer callbacks are empty virtuals, so a subclass overrides only the events it handles.
/// </summary>
protected virtual void OnPointerDown(PointerEventData eventData) { }
protected virtual void OnPointerUp(PointerEventData eventData) { }
protected virtual void OnPointerEnter(PointerEventData eventData) { }
protected virtual void OnPointerExit(PointerEventData eventData) { }
protected virtual void OnClick(PointerEventData eventData) { }
protected virtual void OnDoubleClick(PointerEventData eventData) { }
protected virtual void OnBeginDrag(PointerEventData eventData) { }
protected virtual void OnEndDrag(PointerEventData eventData) { }
/// <summary>
/// Initialization and disposal are overridable hooks from ControllerImplementation.
/// </summary>
protected override void OnInitialize()
{
}
protected override void OnDispose()
{
}
private void UpdateClickHandlers()
{
}
private void UpdateHoverHandlers()
{
}
private void UpdateHoverEnterHandler()
{
}
private void UpdateHoverExitHandler()
{
}
private void OnClickableClicked(PointerEventData eventData)
{
}
}
}
