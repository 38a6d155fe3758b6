/*
 * Tweens the rect's size delta back to the size that SizeTransition cached, on the chosen axis
 * only.
 */
using LANTARO.Theme;

namespace LANTARO.Animation
{
    [System.Serializable]
    [TransitionMarker]
    public class SizeDefaultTransition : SizeTransition
    {
        protected override AnimationRoutine Execute()
        {
            return TransformUtil.DOSizeDelta(rectTransform, CachedSize, Duration);
        }
    }
}
