/*
 * Tweens the GameObject into the active state. The object's active state is treated as 1 or 0, and
 * Reset restores the state captured when the transition was initialized.
 */
using System;
using UnityEngine;

namespace LANTARO.Animation
{
    [Serializable]
    [TransitionMarker]
    public class EnabledTransition : TweenTransition
    {
        [NonSerialized]
        private float t;

        [SerializeField]
        private float u;

        [NonSerialized]
        private Func<float> getter;

        [NonSerialized]
        private Action<float> setter;

        protected Func<float> Getter => getter;

        protected Action<float> Setter => setter;

        protected float CurrentEnabled
        {
            // While a reset is under way, the runtime copy t is read and written; otherwise the
            // serialized u is. The setter applies the value to the object either way.
            get => isBeingReset ? t : u;
            set
            {
                if (isBeingReset)
                {
                    t = value;
                }
                else
                {
                    u = value;
                }

                setter(value);
            }
        }

        protected override void Initialize()
        {
            // The object's active state, as 0 or 1; any value above 0 keeps it active.
            getter = () => GameObject.activeSelf ? 1f : 0f;
            setter = value => GameObject.SetActive(value > 0f);
            // Both copies start from the active state seen at initialization.
            t = getter();
            u = getter();
        }

        protected override AnimationRoutine Execute()
        {
            // The setter treats any value above 0 as active, so starting from 0 the object turns
            // on as soon as the value leaves 0.
            return TweenUtil.DOModify(t, 1, setter, Duration);
        }

        public override void Reset()
        {
            setter(t);
        }
    }
}
