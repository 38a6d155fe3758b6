using System;
using System.Collections;
using System.Collections.Generic;

namespace LANTARO.Data
{
    /// <summary>
    /// Base for data-bound controllers. Derived types react to visibility through OnShow and
    /// OnHide, because the Unity enable and disable hooks are sealed here.
    /// </summary>
    public class ControllerBase : UnityEngine.EventSystems.UIBehaviour
    {
        /// <summary>
        /// Shared by every controller instance because it is static, so queued work is not tied to
        /// any one object.
        /// </summary>
        private static ControllerHandle _eventQueue;
        private UnityEngine.Canvas _canvas;
        private bool _isVisible;

        private static ControllerHandle EventQueue
        {
            get { return null; }
        }

        private UnityEngine.Canvas Canvas
        {
            get { return null; }
        }

        /// <summary>
        /// Read-only check; it reports false from this class, so callers cannot rely on it to
        /// confirm the canvases are live.
        /// </summary>
        public bool CanvasesInHierarchyAreActiveAndEnabled
        {
            get { return false; }
        }

        /// <summary>
        /// Derived controllers override this to say their refreshes depend on layout results.
        /// </summary>
        protected virtual bool IsLayoutDependent
        {
            get { return false; }
        }

        protected override void OnCanvasHierarchyChanged()
        {
        }

        /// <summary>
        /// Sealed so subclasses cannot skip the shared show logic; put per-controller setup in
        /// OnShow instead.
        /// </summary>
        protected sealed override void OnEnable()
        {
        }

        private void TryInvokeOnShow()
        {
        }

        protected virtual void OnShow()
        {
        }

        /// <summary>
        /// Sealed for the same reason as OnEnable; put per-controller teardown in OnHide.
        /// </summary>
        protected sealed override void OnDisable()
        {
        }

        private void TryInvokeOnHide()
        {
        }

        protected virtual void OnHide()
        {
        }

        /// <summary>
        /// Takes the refresh work as a delegate, so it can run later than the call instead of
        /// immediately.
        /// </summary>
        protected void QueueRefresh(Action operation)
        {
        }

        /// <summary>
        /// Declared as an iterator of HoldStep, so it yields waits before the operation instead of
        /// running it at once.
        /// </summary>
        private IEnumerator<HoldStep> DelayQueueRefreshUntilLayoutComplete(Action operation)
        {
            return null;
        }

        protected void CancelQueuedRefresh()
        {
        }

        /// <summary>
        /// Lets callers avoid queuing a refresh that is already pending.
        /// </summary>
        protected bool IsRefreshQueued()
        {
            return false;
        }
    }
    /// <summary>
    /// T must be a reference type that implements IDialogHost.
    /// </summary>
    public abstract class UIHandleDecoratorControllerImpl<T> : ControllerImplementation<T>
        where T : class, IDialogHost
    {
        /// <summary>
        /// Required in the inspector because the pointer and handle callbacks below are driven by
        /// this decorator.
        /// </summary>
        [UnityEngine.SerializeField] [RequiredReference] protected BelriTro.Core.UI.UIHandleDecorator uiHandleDecorator;
        protected override void OnInitialize()
        {
        }

        protected override void OnDispose()
        {
        }

        protected virtual void OnPointerEntered(UnityEngine.EventSystems.PointerEventData eventData)
        {

        }
        protected virtual void OnPointerExited(UnityEngine.EventSystems.PointerEventData eventData)
        {

        }
        protected virtual void OnHandleSelected(BelriTro.Core.UI.UIHandleDecorator.UIHandleEventData eventData)
        {

        }
        protected virtual void OnHandleDeselected(BelriTro.Core.UI.UIHandleDecorator.UIHandleEventData eventData)
        {

        }
        protected virtual void OnHandleClicked(BelriTro.Core.UI.UIHandleDecorator.UIHandleEventData eventData)
        {

        }
        /// <summary>
        /// Called with no event data, unlike the selected, deselected and clicked handlers.
        /// </summary>
        protected virtual void OnHandleReset()
        {

        }
    }
    public class InfoTextController : InterfaceModelController<IDialogSource>
    {
        [Serializable]
        private class HideIfNoInfoText : HideableControllerImpl<IDialogSource>
        {
            protected override void Configure()
            {

            }
        }

        [Serializable]
        private class ShowInfoText : ButtonControllerImpl<IDialogSource>
        {

            /// <summary>
            /// Optional sprite for the dialog; the public field is editable in the inspector.
            /// </summary>
            [UnityEngine.SerializeField] public UnityEngine.Sprite infoTextDialogSpriteOverride;

            private LANTARO.Theme.ButtonTheme buttonTheme;
            private UnityEngine.UI.Image image;

            protected override void OnButtonClicked()
            {

            }

            protected override void Configure()
            {}
        }
    }
    public class MultiSelectConfigController : InterfaceModelController<IMultiSelectable>
    {
        /// <summary>
        /// Static and readonly, so every instance shares the same mismatch notice text.
        /// </summary>
        private static readonly string DontMatchTitleText;
        private static readonly string DontMatchBodyText;
        /// <summary>
        /// Hideable element for the case where the multi-selected values differ.
        /// </summary>
        [Serializable]
        private class ValuesDontMatchImpl: HideableControllerImpl<IMultiSelectable>
        {
            protected override void Configure()
            {
            }
        }
        [Serializable]
        private class ValuesMatchShowImpl : HideableControllerImpl<IMultiSelectable>
        {
            protected override void Configure()
            {
            }
        }
        [Serializable]
        private class ShowDontMatchText : ButtonControllerImpl<IMultiSelectable>
        {
            [UnityEngine.SerializeField] public UnityEngine.Sprite infoTextDialogSpriteOverride;

            private LANTARO.Theme.ButtonTheme buttonTheme;
            private UnityEngine.UI.Image image;

            protected override void OnButtonClicked()
            {

            }

            protected override void Configure()
            {
                
            }
        }
    }
}
