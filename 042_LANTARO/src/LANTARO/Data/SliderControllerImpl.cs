using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace LANTARO.Data;

public abstract class SliderControllerImpl<TTarget> : ControllerImplementation<TTarget>
    where TTarget : class, IViewComponent
{
    /// <summary>
    /// Assigned in the inspector; subclasses read its value in ApplyValue.
    /// </summary>
    [SerializeField]
    protected Slider slider;

    /// <summary>
    /// Kept so the same pointer-up entry can be removed again on dispose.
    /// </summary>
    private EventTrigger.Entry pointerUpTrigger;

    #region UI handling
    /// <summary>
    /// Receives the slider value; subclasses decide how to store it.
    /// </summary>
    protected abstract void ApplyValue(float newValue);

    protected override void OnInitialize()
    {
    }

    protected override void OnDispose()
    {
    }

    /// <summary>
    /// Override to act once the user releases the slider rather than on every drag step.
    /// </summary>
    protected virtual void OnPointerUp(BaseEventData eventData)
    {
    }

    private EventTrigger.Entry CreatePointerUpTrigger()
    {
        return null;
    }
    #endregion
}
