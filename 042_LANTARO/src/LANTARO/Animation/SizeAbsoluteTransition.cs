/*
 * Tweens a RectTransform's size delta to a fixed value, set in the inspector, laid along the
 * configured axis.
 */
using System;
using UnityEngine;

namespace LANTARO.Animation
{
    [Serializable]
    [TransitionMarker]
    public class SizeAbsoluteTransition : SizeTransition
    {
        [SerializeField]
        private float target;

        protected override AnimationRoutine Execute()
        {
            return TransformUtil.DOSizeDelta(rectTransform, axis.ToVector3(target), Duration);
        }
    }
}
