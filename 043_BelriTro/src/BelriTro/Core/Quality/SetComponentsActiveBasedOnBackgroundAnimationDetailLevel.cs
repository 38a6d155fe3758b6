using UnityEngine;
using UnityEngine.Rendering.Universal;
using BelriTro.Core.Platforms;

namespace BelriTro.Core.Quality
{
    public class SetComponentsActiveBasedOnBackgroundAnimationDetailLevel : ActivationController<BackgroundAnimationDetailLevel>
    {
        public BackgroundAnimationDetailLevel MinimumSupportedDetail;
        /// <summary>
        /// Typed as Behaviour rather than Component, so every entry has an enabled flag that can be
        /// switched.
        /// </summary>
        public Behaviour[] components;

        protected override bool ComputeActivation(BackgroundAnimationDetailLevel level) => false;

        protected override void ApplyActivation(bool enabled) { }

        private void Awake() { }

        private void OnEnable() { }
    }
}
