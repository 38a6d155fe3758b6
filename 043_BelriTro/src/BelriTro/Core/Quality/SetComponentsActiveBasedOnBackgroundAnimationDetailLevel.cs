/*
 * Enables or disables a list of Behaviour components when the provider's background animation
 * detail is at least a set minimum. The level is read in Awake and again on each OnEnable. No
 * quality-change event is subscribed, so a new level takes effect only when the component is
 * enabled again.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;
using BelriTro.Core.Platforms;

namespace BelriTro.Core.Quality
{
    public class SetComponentsActiveBasedOnBackgroundAnimationDetailLevel : ActivationController<BackgroundAnimationDetailLevel>
    {
        public BackgroundAnimationDetailLevel MinimumSupportedDetail;
        public Behaviour[] components;

        /// <summary>
        /// Compares the enum's underlying values: with the minimum set to the second member, the
        /// first member gives false and the second or any higher gives true.
        /// </summary>
        protected override bool ComputeActivation(BackgroundAnimationDetailLevel level) => level >= MinimumSupportedDetail;

        protected override void ApplyActivation(bool enabled)
        {
            foreach (Behaviour component in components)
            {
                // Empty slots in the array are skipped.
                if (component != null)
                {
                    component.enabled = enabled;
                }
            }
        }

        private void Awake()
        {
            SetActivation(QualityProvider.Current.BackgroundAnimationDetail);
        }

        private void OnEnable()
        {
            SetActivation(QualityProvider.Current.BackgroundAnimationDetail);
        }
    }
}
