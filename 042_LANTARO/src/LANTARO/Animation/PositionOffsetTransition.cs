/*
 * Moves the transform locally to its cached position plus an offset set in the inspector.
 */
using System;
using UnityEngine;

namespace LANTARO.Animation
{
    [Serializable]
    [TransitionMarker]
    public class PositionOffsetTransition : PositionTransition
    {
        [SerializeField]
        private Vector3 offset;

        protected override AnimationRoutine Execute()
        {
            // For example, a cached position of (1,0,0) with an offset of (0,2,0) moves to
            // (1,2,0).
            return transform.DOLocalMove(CachedPosition + offset, Duration);
        }
    }
}
