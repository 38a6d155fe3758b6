/*
 * Base for tweening the transform to a target rotation given by a subclass. Reset snaps the
 * rotation back to the one captured at Initialize.
 */
using System;
using UnityEngine;

namespace LANTARO.Animation
{
    [Serializable]
    public abstract class RotationTransition : TweenTransition
    {
        [NonSerialized]
        private Quaternion cachedRotation;

        protected Quaternion CachedRotation => cachedRotation;

        protected abstract Quaternion Target { get; }

        protected override void Initialize()
        {
            // This is the world rotation, which Reset writes back directly with no tween.
            cachedRotation = transform.rotation;
        }

        protected override AnimationRoutine Execute()
        {
            return transform.DORotateQuaternion(Target, Duration);
        }

        public override void Reset()
        {
            transform.rotation = cachedRotation;
        }
    }
}
