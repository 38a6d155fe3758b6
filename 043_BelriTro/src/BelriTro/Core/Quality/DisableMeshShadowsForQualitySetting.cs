/*
 * Sets shadow casting on a serialized list of renderers from the quality provider's shadow flag,
 * and keeps it in step when quality changes. Awake makes one attempt. If no provider exists yet,
 * Update retries every frame until one does. It then subscribes to quality changes once and
 * applies the current flag. The isRegistered flag is shared by Awake, Update, the change handler
 * and OnDestroy, so the handler is added and removed only once.
 */
using UnityEngine;
using UnityEngine.Rendering;
using BelriTro.Core.Platforms;

namespace BelriTro.Core.Quality
{
    public class DisableMeshShadowsForQualitySetting : ActivationController<bool>
    {
        [SerializeField]
        private Renderer[] AffectedRenderers;
        /// <summary>
        /// True once OnQualityLevelChanged is subscribed; Update keeps polling only while this is
        /// false.
        /// </summary>
        private bool isRegistered = false;

        private void Awake()
        {
            RefreshShadows();
        }

        /// <summary>
        /// Subscribes to quality changes once a provider exists, then applies its shadow setting.
        /// </summary>
        private void RefreshShadows()
        {
            QualityProvider provider = QualityProvider.Current;
            // No provider yet: nothing is subscribed or applied, and Update will try again next
            // frame.
            if (provider == null)
            {
                return;
            }
            if (!isRegistered)
            {
                provider.QualityChanged += OnQualityLevelChanged;
                isRegistered = true;
            }
            SetActivation(provider.ShadowsEnabled);
        }

        public void Update()
        {
            if (!isRegistered)
            {
                RefreshShadows();
            }
        }

        private void OnDestroy()
        {
            if (isRegistered)
            {
                QualityProvider.Current.QualityChanged -= OnQualityLevelChanged;
                isRegistered = false;
            }
        }

        private void OnQualityLevelChanged(QualityLevel level)
        {
            RefreshShadows();
        }

        /// <summary>
        /// The provider's flag is used unchanged, so true means shadows on.
        /// </summary>
        protected override bool ComputeActivation(bool value) => value;

        protected override void ApplyActivation(bool active)
        {
            foreach (Renderer renderer in AffectedRenderers)
            {
                // Empty slots in the serialized array are skipped.
                if (renderer != null)
                {
                    renderer.shadowCastingMode = active ? ShadowCastingMode.On : ShadowCastingMode.Off;
                }
            }
        }

        protected override ActivationController.ActivationMode DefaultMode => ActivationController.ActivationMode.EnableIfAllowed;
    }
}
