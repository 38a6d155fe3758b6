/*
 * Tracks whether a controller is really shown, meaning it is active and every canvas above it is
 * enabled, and calls OnShow or OnHide once per change, from OnEnable, OnDisable and canvas
 * hierarchy changes. It also hands deferred refresh actions to one shared ControllerHandle object,
 * which holds each one until layout completes. The remaining classes are controller bases whose
 * hook, Configure and click methods have empty bodies for subclasses to fill.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace LANTARO.Data
{
    public class ControllerBase : UnityEngine.EventSystems.UIBehaviour
    {
        /// <summary>
        /// One queue object shared by every controller, created lazily through EventQueue.
        /// </summary>
        private static ControllerHandle _eventQueue;
        private UnityEngine.Canvas _canvas;
        /// <summary>
        /// Last reported visibility; it keeps OnShow and OnHide strictly alternating, so repeated
        /// enable or canvas events never fire the same one twice.
        /// </summary>
        private bool _isVisible;

        private static ControllerHandle EventQueue
        {
            get
            {
                // Made on first use, and again after the play session that held it ended.
                if (_eventQueue == null)
                {
                    _eventQueue = new UnityEngine.GameObject("ControllerEventQueue").AddComponent<ControllerHandle>();
                    // Keeps the queue object alive across scene loads, so one instance serves
                    // controllers in every scene.
                    DontDestroyOnLoad(_eventQueue.gameObject);
                }
                return _eventQueue;
            }
        }

        /// <summary>
        /// The nearest canvas above this controller, if any.
        /// </summary>
        private UnityEngine.Canvas Canvas
        {
            get
            {
                // Cached after the first lookup; the true argument lets it find a canvas on an
                // inactive object too.
                if (_canvas == null)
                {
                    _canvas = GetComponentInParent<UnityEngine.Canvas>(true);
                }
                return _canvas;
            }
        }

        /// <summary>
        /// True when this controller is active and every canvas above it is enabled.
        /// </summary>
        public bool CanvasesInHierarchyAreActiveAndEnabled
        {
            get
            {
                if (!isActiveAndEnabled)
                {
                    return false;
                }
                // The walk starts at the nearest canvas's own transform and climbs to the root.
                // For example, with canvas A enabled above canvas B disabled above this
                // controller, it stops at B and returns false. With no canvas above, the loop is
                // skipped and the result is true.
                for (UnityEngine.Transform t = Canvas != null ? Canvas.transform : null; t != null; t = t.parent)
                {
                    UnityEngine.Canvas canvas = t.GetComponent<UnityEngine.Canvas>();
                    if (canvas != null && !canvas.enabled)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        protected virtual bool IsLayoutDependent
        {
            get { return false; }
        }

        /// <summary>
        /// A canvas above was turned on or off: show or hide to match.
        /// </summary>
        protected override void OnCanvasHierarchyChanged()
        {
            // Cleared so the Canvas property looks it up again, because the hierarchy above may
            // have changed.
            _canvas = null;
            // Both branches go through the Try methods, so a change that leaves visibility the
            // same calls neither OnShow nor OnHide.
            if (CanvasesInHierarchyAreActiveAndEnabled)
            {
                TryInvokeOnShow();
            }
            else
            {
                TryInvokeOnHide();
            }
        }

        /// <summary>
        /// Sealed so subclasses react through OnShow instead. Enabling under a disabled canvas
        /// shows nothing until a later canvas change.
        /// </summary>
        protected sealed override void OnEnable()
        {
            TryInvokeOnShow();
        }

        private void TryInvokeOnShow()
        {
            // Example: if the controller is enabled while a parent canvas is disabled, no OnShow
            // runs; once that canvas is enabled, OnCanvasHierarchyChanged calls here and OnShow
            // runs.
            if (!_isVisible && CanvasesInHierarchyAreActiveAndEnabled)
            {
                _isVisible = true;
                OnShow();
            }
        }

        protected virtual void OnShow()
        {
        }

        protected sealed override void OnDisable()
        {
            TryInvokeOnHide();
        }

        private void TryInvokeOnHide()
        {
            // Only the flag is checked, since something that is disabled or under a disabled
            // canvas cannot count as visible.
            if (_isVisible)
            {
                _isVisible = false;
                OnHide();
            }
        }

        protected virtual void OnHide()
        {
        }

        protected void QueueRefresh(Action operation)
        {
            // The queue gets an iterator rather than the action itself, so nothing runs here.
            EventQueue.Queue(this, DelayQueueRefreshUntilLayoutComplete(operation));
        }

        private IEnumerator<HoldStep> DelayQueueRefreshUntilLayoutComplete(Action operation)
        {
            // The operation runs on the iterator's second advance, after the queue has moved past
            // this hold step.
            yield return HoldStep.UntilLayoutComplete;
            operation();
        }

        protected void CancelQueuedRefresh()
        {
            // Reads the field rather than EventQueue, so cancelling never creates the queue
            // object; with no queue, there is nothing to cancel.
            if (_eventQueue != null)
            {
                _eventQueue.Cancel(this);
            }
        }

        protected bool IsRefreshQueued()
        {
            // Likewise never creates the queue, and reports false when none exists yet.
            return _eventQueue != null && _eventQueue.IsQueued(this);
        }
    }
    /// <summary>
    /// A controller bound to a UIHandleDecorator set in the inspector. Its lifecycle, pointer and
    /// handle methods all have empty bodies, so subclasses override only the events they need.
    /// </summary>
    public abstract class UIHandleDecoratorControllerImpl<T> : ControllerImplementation<T>
        where T : class, IDialogHost
    {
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
        protected virtual void OnHandleReset()
        {

        }
    }
    /// <summary>
    /// A controller over an IDialogSource made of two nested serializable parts: a hideable part
    /// and a button part with a sprite field. Their Configure and click handlers have empty bodies
    /// here.
    /// </summary>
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
    /// <summary>
    /// Built like InfoTextController but over an IMultiSelectable, with two hideable parts and one
    /// button part, all with empty Configure bodies here.
    /// </summary>
    public class MultiSelectConfigController : InterfaceModelController<IMultiSelectable>
    {
        private static readonly string DontMatchTitleText;
        private static readonly string DontMatchBodyText;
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
