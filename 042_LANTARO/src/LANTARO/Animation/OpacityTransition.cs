/*
 * Base for tweens on a CanvasGroup's alpha. Initialize finds or adds the group and captures its
 * alpha, and Reset writes that alpha back.
 */
using System;
using UnityEngine;

namespace LANTARO.Animation
{
    [Serializable]
    public abstract class OpacityTransition : TweenTransition
    {
        [NonSerialized]
        private float cachedOpacity;

        [NonSerialized]
        private Func<float> getter;

        [NonSerialized]
        private Action<float> setter;

        [NonSerialized]
        private CanvasGroup canvasGroup;

        protected float CachedOpacity => cachedOpacity;

        protected Func<float> Getter => getter;

        protected Action<float> Setter => setter;

        protected float CurrentOpacity
        {
            // During a reset, the cached alpha is reported instead of the live one.
            get => isBeingReset ? cachedOpacity : canvasGroup.alpha;
            set => setter(value);
        }

        protected override void Initialize()
        {
            canvasGroup = GameObject.GetComponent<CanvasGroup>();
            // Adding the group when it is absent gives the getter and setter a group to work on
            // once Initialize has run.
            if (canvasGroup == null)
            {
                canvasGroup = GameObject.AddComponent<CanvasGroup>();
            }
            getter = () => canvasGroup.alpha;
            setter = value => canvasGroup.alpha = value;
            // Captured only here, so Reset relies on Initialize having run first.
            cachedOpacity = getter();
        }

        public override void Reset()
        {
            setter(cachedOpacity);
        }
    }
}
