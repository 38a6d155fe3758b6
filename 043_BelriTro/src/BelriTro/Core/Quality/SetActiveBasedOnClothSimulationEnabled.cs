/*
 * Shows or hides its GameObject from whether the quality provider has cloth simulation enabled,
 * with a serialized choice to invert the result.
 */
using UnityEngine;
using UnityEngine.Rendering.Universal;

namespace BelriTro.Core.Quality
{
    public class SetActiveBasedOnClothSimulationEnabled : QualityBasedActivationController<bool>
    {
        [SerializeField]
        private ClothSimulationBehavior behavior;

        protected override bool ResolveActivation(IBelriTroQualityConfigProvider provider)
        {
            return provider.ClothSimulationEnabled;
        }

        protected override bool ComputeActivation(bool value)
        {
            // Example: simulation off with EnabledIfClothSimulationEnabled gives false, hiding the
            // object; the other choice would show it.
            return behavior == ClothSimulationBehavior.EnabledIfClothSimulationEnabled ? value : !value;
        }

        private enum ClothSimulationBehavior
        {
            EnabledIfClothSimulationEnabled,
            DisabledIfClothSimulationEnabled
        }
    }
}
