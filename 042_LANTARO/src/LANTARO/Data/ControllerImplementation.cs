using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Data
{
    /// <summary>
    /// Abstract class for Image UI Controllers.
    /// </summary>
    public abstract class ImageControllerImpl<T> : ControllerImplementation<T> where T : class, IViewComponent
    {
        [SerializeField] protected Image image;
    }
    /// <summary>
    /// Abstract class for Toggle UI Controllers.
    /// </summary>
    public abstract class ToggleControllerImpl<T> : ButtonControllerImpl<T> where T : class, IViewComponent
    {
        [SerializeField] protected LANTARO.Theme.ToggleTheme toggleTheme;
    }
}
