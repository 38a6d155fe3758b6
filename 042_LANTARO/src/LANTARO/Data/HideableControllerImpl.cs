/*
 * Base for controllers of view components that pass hide and show calls to a serialized Hideable
 * reference. At initialization it checks that the reference is set. It opts into the default model
 * events, and turns off both queued model-change handling and refreshing while inactive or hidden.
 */
using UnityEngine;
using UnityEngine.Assertions;

namespace LANTARO.Data
{
    public abstract class HideableControllerImpl<T> : ControllerImplementation<T>, IHideable, IViewLifecycle where T : class, IViewComponent
    {
        [SerializeField]
        [RequiredReference]
        protected Hideable hideable;

        /// <summary>
        /// Whether the view is shown follows the model, so the piece hears its changes.
        /// </summary>
        public override bool SubscribeToDefaultModelEvents
        {
            get
            {
                return true;
            }
        }

        public override bool OnModelChangedCanBeQueued
        {
            get
            {
                return false;
            }
        }

        public override bool RefreshWhileInactiveOrHidden
        {
            get
            {
                return false;
            }
        }

        protected override void OnInitialize()
        {
            // Fails an assertion if the Hideable was not assigned, before SetHidden or SetVisible
            // would use it.
            Assert.IsNotNull(this.hideable);
        }

        public void SetHidden(bool hidden)
        {
            this.hideable.SetHidden(hidden);
        }

        public void SetVisible(bool visible)
        {
            this.hideable.SetVisible(visible);
        }

        protected HideableControllerImpl()
        {
        }
    }
}
