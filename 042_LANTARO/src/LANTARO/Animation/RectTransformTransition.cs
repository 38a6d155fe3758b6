/*
 * Serves as the base for steps that tween a rect's size delta, local position, rotation and scale
 * toward end values supplied by subclasses. Initialize snapshots the four starting values, Execute
 * starts four tweens with the same Duration, and Reset writes the snapshot straight back.
 * Initialize has to run before Reset, or Reset writes the fields' default struct values.
 */
using LANTARO.Theme;

namespace LANTARO.Animation
{
    [System.Serializable]
    public abstract class RectTransformTransition : TweenTransition
    {
        protected UnityEngine.Vector2 cachedSizeDelta;
        protected UnityEngine.Vector3 cachedPosition;
        protected UnityEngine.Quaternion cachedRotation;
        protected UnityEngine.Vector3 cachedScale;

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
            // Fetched once so that all four cached values come from the same rect.
            UnityEngine.RectTransform rect = RectTransform;
            cachedSizeDelta = rect.sizeDelta;
            cachedPosition = rect.localPosition;
            cachedRotation = rect.localRotation;
            cachedScale = rect.localScale;
        }

        /// <summary>
        /// Tweens the four values together, in the rect's local space.
        /// </summary>
        protected override AnimationRoutine Execute()
        {
            UnityEngine.RectTransform rect = RectTransform;
            // The target size is read once here, before any tween starts.
            UnityEngine.Vector2 size = TargetSizeDelta;
            // The four tweens are wrapped in one routine, and the rotation and scale interpolators
            // use getter and setter closures over rect. The Vector2 size is passed as a Vector3
            // with z of zero.
            return new AnimationRoutine(new[]
            {
                TransformUtil.DOSizeDelta(rect, new UnityEngine.Vector3(size.x, size.y, 0f), Duration),
                rect.DOLocalMove(TargetPosition, Duration),
                TweenUtil.Play(new QuaternionInterpolator { Getter = () => rect.localRotation, Setter = value => rect.localRotation = value, EndValue = TargetRotation, Duration = Duration }),
                TweenUtil.Play(new Vector3Interpolator { Getter = () => rect.localScale, Setter = value => rect.localScale = value, EndValue = TargetScale, Duration = Duration })
            });
        }

        public override void Reset()
        {
            UnityEngine.RectTransform rect = RectTransform;
            // The cached values are assigned directly, with no tween, so the rect jumps back to
            // its start.
            rect.sizeDelta = cachedSizeDelta;
            rect.localPosition = cachedPosition;
            rect.localRotation = cachedRotation;
            rect.localScale = cachedScale;
        }
    }
}
