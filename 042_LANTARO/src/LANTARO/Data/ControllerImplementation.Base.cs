using System;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// Non-generic base so a controller can hold and drive pieces of differing model types through
    /// one list.
    /// </summary>
    [Serializable]
    public abstract class ControllerImplementation : IViewLifecycle
    {
        public abstract IViewComponent CachedModel { get; set; }

        /// <summary>
        /// The piece's model as the view lifecycle sees it.
        /// </summary>
        public abstract IViewComponent Model2 { get; set; }

        /// <summary>
        /// The stage the piece has reached: set by the Invoke methods.
        /// </summary>
        public bool IsInitialized { get; protected set; }
        public bool IsShown { get; protected set; }
        public bool IsHidden { get; protected set; }
        public bool IsDisposed { get; protected set; }
        public bool IsReady => IsInitialized && IsShown;

        /// <summary>
        /// Whether or not the built-in layout refresh events apply to this controller.
        /// Controllers that do not organize child UI Components need not listen for these events.
        /// </summary>
        public virtual bool IsLayoutDependent => false;
        
        /// <summary>
        /// Whether or not this controller can handle a Refresh call when OnModelChanged is already going to be called.
        /// This is important because it's possible for a queued refresh call to be invoked before this controller is initialized,
        /// and, in that case, the appropriate functions are invoked directly instead of queued.
        /// </summary>
        public virtual bool OnModelChangedCanBeQueued => false;

        /// <summary>
        /// Defaults are opt-in: a piece receives these extra refreshes only when it overrides the
        /// flag to true.
        /// </summary>
        public virtual bool SubscribeToDefaultModelEvents => false;
        public virtual bool RefreshWhileInactiveOrHidden => false;
        public virtual bool RefreshOnShow => false;
        
        public abstract void InvokeOnShow();
        public abstract void InvokeOnHide();
        public abstract void InvokeDispose();
        public abstract void InvokeOnModelChanged(IViewComponent model);
        public abstract void InvokeOnValidate();
        
        /// <summary>
        /// Normally this is where a controller implementation should initialize stuff. It should also handle the case
        /// where it's being initialized with a null model.
        /// </summary>
        public virtual void InvokeInitialize(IViewComponent model, IViewHandle controller) { }
    }

    [Serializable]
    public abstract class ControllerImplementation<T>  : ControllerImplementation where T : class, IViewComponent
    {
        /// <summary>
        /// Sealed to a no-op: typed pieces keep their model in Model, so reading CachedModel here
        /// always yields null and writes are ignored.
        /// </summary>
        public override sealed IViewComponent CachedModel { get => null; set { } }

        public override sealed IViewComponent Model2 { get => Model; set => Model = value as T; }

        protected T Model { get; private set; }
        protected IViewHandle Controller { get; private set; }
        protected MonoBehaviour Behaviour { get; private set; }
        protected GameObject GameObject { get; private set; }

        /// <summary>
        /// Order matters: Model and the handle fields are set before Configure runs, and Configure
        /// runs before OnInitialize, so subscriptions made in OnInitialize see a configured piece.
        /// </summary>
        public sealed override void InvokeInitialize(IViewComponent model, IViewHandle controller)
        {
            // A model of another type, or a null one, leaves Model null; Configure overrides must
            // check for that.
            Model = model as T;
            Controller = controller;
            Behaviour = controller.ViewBehaviour;
            GameObject = controller.ViewObject;
            IsInitialized = true;
            IsDisposed = false;
            Configure();
            OnInitialize();
        }

        protected abstract void Configure();

        protected virtual void OnInitialize() { }

        /// <summary>
        /// The public Invoke methods are sealed so every subclass goes through the same entry
        /// points and only overrides the protected hooks.
        /// </summary>
        public sealed override void InvokeOnShow()
        {
            IsShown = true;
            IsHidden = false;
            OnShow();
        }

        protected virtual void OnShow() { }

        public sealed override void InvokeOnHide()
        {
            IsShown = false;
            IsHidden = true;
            OnHide();
        }

        protected virtual void OnHide() { }

        public sealed override void InvokeDispose()
        {
            IsInitialized = false;
            IsDisposed = true;
            OnDispose();
        }

        protected virtual void OnDispose() { }

        public sealed override void InvokeOnModelChanged(IViewComponent model)
        {
            OnModelChanged(model);
        }

        /// <summary>
        /// A new or changed model: the piece takes it and configures itself again.
        /// </summary>
        protected virtual void OnModelChanged(IViewComponent model)
        {
            Model = model as T;
            Configure();
        }

        public sealed override void InvokeOnValidate()
        {
            OnValidate();
        }

        protected virtual void OnValidate() { }
    }
}
