using UnityEngine;
using BelriTro.Core.Platforms;

namespace BelriTro.Core.Quality
{
    public class DisableMeshShadowsForQualitySetting : ActivationController<bool>
    {
        /// <summary>
        /// SerializeField lets the inspector fill this private array.
        /// </summary>
        [SerializeField]
        private Renderer[] AffectedRenderers;
        private bool isRegistered = false;

        private void Awake() { }

        private void RefreshShadows() { }

        /// <summary>
        /// Update is public, so other code can call it as well as Unity's per-frame loop.
        /// </summary>
        public void Update() { }

        private void OnDestroy() { }

        private void OnQualityLevelChanged(QualityLevel level) { }

        protected override bool ComputeActivation(bool value) => false;

        protected override void ApplyActivation(bool active) { }

        protected override ActivationController.ActivationMode DefaultMode => default;
    }
}
