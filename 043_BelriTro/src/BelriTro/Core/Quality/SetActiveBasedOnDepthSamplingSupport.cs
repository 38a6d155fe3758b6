/*
 * Shows or hides its GameObject from whether the quality provider reports depth sampling support,
 * with a serialized choice to invert the result.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

namespace BelriTro.Core.Quality
{
    public class SetActiveBasedOnDepthSamplingSupport : QualityBasedActivationController<bool>
    {
        [SerializeField]
        private DepthSamplingBehavior behavior;

        protected override bool ResolveActivation(IBelriTroQualityConfigProvider provider)
        {
            return provider.SupportsDepthSampling;
        }

        protected override bool ComputeActivation(bool value)
        {
            // Example: support true with DisabledIfDepthSamplingSupported gives false, so the
            // object is hidden.
            return behavior == DepthSamplingBehavior.EnabledIfDepthSamplingSupported ? value : !value;
        }

        private enum DepthSamplingBehavior
        {
            EnabledIfDepthSamplingSupported,
            DisabledIfDepthSamplingSupported
        }
    }
}
