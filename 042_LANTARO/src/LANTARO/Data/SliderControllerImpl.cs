/*
 * Connects a UI Slider to a controller piece. Each value change goes to ApplyValue, and an
 * EventTrigger entry reports the pointer being released through OnPointerUp. OnInitialize sets up
 * both links and OnDispose undoes them.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LANTARO.Data;

public abstract class SliderControllerImpl<TTarget> : ControllerImplementation<TTarget>
    where TTarget : class, IViewComponent
{
    [SerializeField]
    protected Slider slider;

    /// <summary>
    /// The slider shows the model's value, so the piece hears its changes.
    /// </summary>
    public override bool SubscribeToDefaultModelEvents => true;

    /// <summary>
    /// This entry is kept so that OnDispose removes exactly this one, while other entries on the
    /// same EventTrigger stay.
    /// </summary>
    private EventTrigger.Entry pointerUpTrigger;

    #region UI handling
    /// <summary>
    /// Called with the new value on every slider value change, including each step of a drag.
    /// </summary>
    protected abstract void ApplyValue(float newValue);

    /// <summary>
    /// Listens to the slider's changes and to the pointer leaving it.
    /// </summary>
    protected override void OnInitialize()
    {
        slider.onValueChanged.AddListener(ApplyValue);
        // An EventTrigger already on the slider is reused, otherwise one is added; OnDispose
        // removes only the entry, so the component itself remains.
        EventTrigger trigger = slider.GetComponent<EventTrigger>() ?? slider.gameObject.AddComponent<EventTrigger>();
        pointerUpTrigger = CreatePointerUpTrigger();
        trigger.triggers.Add(pointerUpTrigger);
    }

    protected override void OnDispose()
    {
        slider.onValueChanged.RemoveListener(ApplyValue);
        EventTrigger trigger = slider.GetComponent<EventTrigger>();
        if (trigger != null)
        {
            trigger.triggers.Remove(pointerUpTrigger);
        }
        pointerUpTrigger = null;
    }

    /// <summary>
    /// Does nothing by default; it runs once for each pointer release on the slider.
    /// </summary>
    protected virtual void OnPointerUp(BaseEventData eventData)
    {
    }

    private EventTrigger.Entry CreatePointerUpTrigger()
    {
        EventTrigger.Entry entry = new EventTrigger.Entry { eventID = EventTriggerType.PointerUp };
        entry.callback.AddListener(OnPointerUp);
        return entry;
    }
    #endregion
}
