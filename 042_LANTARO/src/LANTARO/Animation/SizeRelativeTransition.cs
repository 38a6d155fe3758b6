/*
 * Tweens a RectTransform's size delta to its cached size plus a delta along the configured axis.
 */
using System;
using UnityEngine;

namespace LANTARO.Animation
{
    [Serializable]
    [TransitionMarker]
    public class SizeRelativeTransition : SizeTransition
    {
        [SerializeField]
        private float delta;

        protected override AnimationRoutine Execute()
        {
            Vector3 vector = axis.ToVector3(delta);
            // Starting from the cached size means repeated plays end at the same size.
            return TransformUtil.DOSizeDelta(rectTransform, CachedSize + vector, Duration);
        }
    }
}
