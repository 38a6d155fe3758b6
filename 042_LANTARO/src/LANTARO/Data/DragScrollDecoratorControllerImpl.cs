/*
 * Base for pieces driven by a DragScrollDecorator. The decorator's drag and scroll events go to
 * two overridable handlers, which are hooked up when the piece initializes and unhooked on
 * dispose; if no decorator is set, both steps are skipped.
 */
using BelriTro.Core.UI;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LANTARO.Data
{
    public abstract class DragScrollDecoratorControllerImpl<T> : ControllerImplementation<T> where T : class, IViewComponent
    {
        [SerializeField]
        protected DragScrollDecorator dragScrollDecorator;

        protected override void OnDispose()
        {
            if (dragScrollDecorator != null)
            {
                dragScrollDecorator.DragEvent.RemoveListener(OnDrag);
                dragScrollDecorator.ScrollEvent.RemoveListener(OnScroll);
            }
        }

        protected virtual void OnDrag(UnityEngine.Vector2 EventData) { }

        protected virtual void OnScroll(UnityEngine.Vector2 EventData) { }

        /// <summary>
        /// This runs once per InvokeInitialize, after Configure. A model change reruns only
        /// Configure, so it never adds the listeners a second time.
        /// </summary>
        protected override void OnInitialize()
        {
            if (dragScrollDecorator != null)
            {
                dragScrollDecorator.DragEvent.AddListener(OnDrag);
                dragScrollDecorator.ScrollEvent.AddListener(OnScroll);
            }
        }
    }
}
