/*
 * Tweens a rect's size delta, local position, rotation and scale toward the matching values of
 * another GameObject's RectTransform. The target comes from the inspector or from Accept, and its
 * values are read only when the step runs. When useFallback is set and the target is null or
 * inactive in the hierarchy, the fallback transition runs instead. The fallback is initialized,
 * stopped and reset together with this step.
 */
using UnityEngine;
using LANTARO.Theme;

namespace LANTARO.Animation
{
    [System.Serializable]
    [TransitionMarker]
    public class RectTransformMatchTransition : RectTransformTransition, IObjectReceiver
    {
        [SerializeField]
        private GameObject target;
        [Tooltip("If target is inactive, should a fallback be used?")]
        [SerializeField]
        private System.Boolean useFallback;
        [SerializeField]
        private Transition fallbackTransition;

        private RectTransform TargetRectTransform
        {
            get
            {
                // GetComponent runs on every read, so each target getter below sees the current
                // target object.
                return target.GetComponent<RectTransform>();
            }
        }

        protected override UnityEngine.Vector2 TargetSizeDelta
        {
            get
            {
                // The target's values are read live, so they are taken when Execute builds the
                // tweens, not when Initialize runs.
                return TargetRectTransform.sizeDelta;
            }
        }

        protected override UnityEngine.Vector3 TargetPosition
        {
            get
            {
                return TargetRectTransform.localPosition;
            }
        }

        protected override UnityEngine.Quaternion TargetRotation
        {
            get
            {
                return TargetRectTransform.localRotation;
            }
        }

        protected override UnityEngine.Vector3 TargetScale
        {
            get
            {
                return TargetRectTransform.localScale;
            }
        }

        protected override void Initialize()
        {
            base.Initialize();
            fallbackTransition?.InitializeWith(MonoBehaviour);
        }

        protected override void Dispose()
        {
            fallbackTransition?.Stop(false);
        }

        public override void Reset()
        {
            base.Reset();
            fallbackTransition?.Reset();
        }

        public void Accept(GameObject receivedObject)
        {
            // A new target replaces the previous one and takes effect on the next Execute.
            target = receivedObject;
        }

        protected override AnimationRoutine Execute()
        {
            if (useFallback && (target == null || !target.activeInHierarchy))
            {
                // With no fallback assigned this returns null rather than running the base tweens.
                return fallbackTransition?.Run();
            }
            return base.Execute();
        }
    }
}
