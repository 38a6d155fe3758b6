using System.Collections.Generic;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// A controller made of pieces: each ControllerImplementation in its list is initialized with
    /// the model, shown, hidden, told of model changes and disposed along with the controller.
    /// </summary>
    public abstract class CompositeController<T> : Controller<T> where T : class, IViewComponent
    {
        /// <summary>
        /// Held by reference, so the list may hold any piece, such as the private ones a
        /// controller declares inside itself.
        /// </summary>
        [SerializeReference]
        private List<ControllerImplementation> implementations = new List<ControllerImplementation>();

        /// <summary>
        /// Whether T may be a class rather than an interface.
        /// </summary>
        protected virtual bool SupportsNonInterfaceModelTypes => true;

        /// <summary>
        /// Refreshes wait for the frame's layout when any piece depends on it.
        /// </summary>
        protected override bool IsLayoutDependent => implementations.Exists(implementation => implementation.IsLayoutDependent);

        protected override void Initialize()
        {
            foreach (ControllerImplementation implementation in implementations)
            {
                implementation.InvokeInitialize(TypedModel, this);
            }
        }

        protected override void Dispose()
        {
            foreach (ControllerImplementation implementation in implementations)
            {
                if (implementation.IsInitialized)
                {
                    implementation.InvokeDispose();
                }
            }
        }

        protected override void OnShow()
        {
            base.OnShow();
            foreach (ControllerImplementation implementation in implementations)
            {
                if (implementation.IsInitialized)
                {
                    if (implementation.RefreshOnShow)
                    {
                        implementation.InvokeOnModelChanged(TypedModel);
                    }
                    implementation.InvokeOnShow();
                }
            }
        }

        protected override void OnHide()
        {
            foreach (ControllerImplementation implementation in implementations)
            {
                if (implementation.IsInitialized)
                {
                    implementation.InvokeOnHide();
                }
            }
            base.OnHide();
        }

        /// <summary>
        /// Tells each piece that listens to its model; after the frame's layout when the
        /// controller depends on it.
        /// </summary>
        protected override void OnModelChanged(IViewComponent model)
        {
            void Refresh()
            {
                foreach (ControllerImplementation implementation in implementations)
                {
                    if (implementation.IsInitialized && implementation.SubscribeToDefaultModelEvents)
                    {
                        implementation.InvokeOnModelChanged(model);
                    }
                }
            }
            if (IsLayoutDependent)
            {
                QueueRefresh(Refresh);
            }
            else
            {
                Refresh();
            }
        }
    }
}
