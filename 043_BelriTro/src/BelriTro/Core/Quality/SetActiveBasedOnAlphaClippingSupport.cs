/*
 * Shows or hides its GameObject from whether the quality provider reports alpha clipping support,
 * with a serialized choice to invert the result.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

namespace BelriTro.Core.Quality
{
    public class SetActiveBasedOnAlphaClippingSupport : QualityBasedActivationController<bool>
    {
        [SerializeField]
        private AlphaClippingBehavior behavior;

        protected override bool ResolveActivation(IBelriTroQualityConfigProvider provider)
        {
            return provider.SupportsAlphaClipping;
        }

        protected override bool ComputeActivation(bool value)
        {
            // Example: support true with DisabledIfAlphaClippingSupported gives false, so the
            // object is hidden.
            return behavior == AlphaClippingBehavior.EnabledIfAlphaClippingSupported ? value : !value;
        }

        private enum AlphaClippingBehavior
        {
            EnabledIfAlphaClippingSupported,
            DisabledIfAlphaClippingSupported
        }
    }
}
