/*
 * Base for components that show or hide their own GameObject from a value read from the current
 * quality provider. Awake subscribes to quality changes and resolves once. Each change re-reads
 * the value through the subclass's ResolveActivation and passes it to SetActivation. OnDestroy
 * unsubscribes.
 */
using System;
using UnityEngine.Rendering.Universal;
using BelriTro.Core.Platforms;

namespace BelriTro.Core.Quality
{
    public abstract class QualityBasedActivationController<T> : ActivationController<T> where T : IConvertible
    {
        /// <summary>
        /// Subclasses pick one setting from the provider; it is read again on every quality change.
        /// </summary>
        protected abstract T ResolveActivation(IBelriTroQualityConfigProvider provider);

        private void Awake()
        {
            QualityProvider.Current.QualityChanged += OnQualityLevelChanged;
            RefreshActivation();
        }

        private void OnDestroy()
        {
            QualityProvider.Current.QualityChanged -= OnQualityLevelChanged;
        }

        private void OnQualityLevelChanged(QualityLevel level)
        {
            RefreshActivation();
        }

        private void RefreshActivation()
        {
            SetActivation(ResolveActivation(QualityProvider.Current));
        }

        protected override void ApplyActivation(bool active)
        {
            gameObject.SetActive(active);
        }

        protected override ActivationController.ActivationMode DefaultMode => ActivationController.ActivationMode.EnableIfAllowed;
    }
}
