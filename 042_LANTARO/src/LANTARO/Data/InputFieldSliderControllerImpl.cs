/*
 * Slider controller piece that adds a serialized input field slider for subclasses.
 */
namespace LANTARO.Data
{
using UnityEngine;

public abstract class InputFieldSliderControllerImpl<T> : SliderControllerImpl<T> where T : class, IViewComponent
{
    [SerializeField]
    protected InputFieldSlider inputFieldSlider;
}
}
