using LANTARO.Theme;

namespace LANTARO.Animation
{
    /// <summary>
    /// Base for transitions that drive a RectTransform's size delta, position, rotation and scale
    /// toward targets supplied by subclasses.
    /// </summary>
    [System.Serializable]
    public abstract class RectTransformTransition : TweenTransition
    {
        /// <summary>
        /// Cached values are protected so subclasses can read the starting state alongside the
        /// targets.
        /// </summary>
        protected UnityEngine.Vector2 cachedSizeDelta;
        protected UnityEngine.Vector3 cachedPosition;
        protected UnityEngine.Quaternion cachedRotation;
        protected UnityEngine.Vector3 cachedScale;

        /// <summary>
        /// Each target is abstract, so a subclass must supply all four even when only some change.
        /// </summary>
        protected abstract UnityEngine.Vector2 TargetSizeDelta
        {
            get;
        }

        protected abstract UnityEngine.Vector3 TargetPosition
        {
            get;
        }

        protected abstract UnityEngine.Quaternion TargetRotation
        {
            get;
        }

        protected abstract UnityEngine.Vector3 TargetScale
        {
            get;
        }

        protected override void Initialize()
        {
        }

        protected override AnimationRoutine Execute()
        {
            return default;
        }

        public override void Reset()
        {
        }
    }
}
