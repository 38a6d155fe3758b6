using System;
using UnityEngine.Rendering.Universal;
using BelriTro.Core.Platforms;

namespace BelriTro.Core.Quality
{
    /// <summary>
    /// T must be IConvertible, which both bool and enum types satisfy, so subclasses can use
    /// either.
    /// </summary>
    public abstract class QualityBasedActivationController<T> : ActivationController<T> where T : IConvertible
    {
        protected abstract T ResolveActivation(IBelriTroQualityConfigProvider provider);

        private void Awake() { }

        private void OnDestroy() { }

        private void OnQualityLevelChanged(QualityLevel level) { }

        private void RefreshActivation() { }

        protected override void ApplyActivation(bool active) { }

        protected override ActivationController.ActivationMode DefaultMode => default;
    }
}
