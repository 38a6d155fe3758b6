/*
 * Acts as the base for steps that animate one dimension of a UI element's size. Initialize chooses
 * where that size lives: a LayoutElement's preferred width or height when one is present and not
 * ignoring layout, otherwise the RectTransform's size delta. It then builds getter and setter
 * closures for that value and caches the starting size. Subclasses read and write through Getter
 * and Setter. Reset restores the cached value through the setter. Initialize must run first,
 * because getter and setter stay null until then.
 */
using System;
using LANTARO.Theme;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Animation
{
    [System.Serializable]
    public abstract class SizeTransition : TweenTransition
    {
        private enum Dimension
        {
            Width,
            Height,
        }

        [SerializeField]
        private Dimension dimension;
        /// <summary>
        /// This is the starting value on the chosen axis, taken from the LayoutElement or the size
        /// delta.
        /// </summary>
        [NonSerialized]
        private System.Single cachedSize;
        [NonSerialized]
        private LayoutElement layoutElement;
        private System.Boolean isLayoutElementDriven;
        [NonSerialized]
        private Func<System.Single> getter;
        [NonSerialized]
        private Action<System.Single> setter;

        /// <summary>
        /// CachedSize holds the starting size kept by the base class; CurrentSize is the live
        /// value.
        /// </summary>
        /// <remarks>The rect's size with the cached size on the step's axis.</remarks>
        protected Vector3 CachedSize
        {
            get
            {
                Vector2 size = rectTransform.sizeDelta;
                // For example, with Width, cachedSize 120 and sizeDelta (80, 40), the result is
                // (120, 40, 0).
                return dimension == Dimension.Width ? new Vector3(cachedSize, size.y, 0f) : new Vector3(size.x, cachedSize, 0f);
            }
        }

        protected System.Single CurrentSize
        {
            get
            {
                return getter();
            }
        }

        protected Func<System.Single> Getter
        {
            get
            {
                return getter;
            }
        }

        protected Action<System.Single> Setter
        {
            get
            {
                return setter;
            }
        }

        /// <summary>
        /// The rect axis of the step's dimension.
        /// </summary>
        protected RectTransform.Axis axis => dimension == Dimension.Width ? RectTransform.Axis.Horizontal : RectTransform.Axis.Vertical;

        /// <summary>
        /// Reads and writes the LayoutElement's preferred size when one drives the layout, else the
        /// rect's size delta.
        /// </summary>
        protected override void Initialize()
        {
            layoutElement = GameObject.GetComponent<LayoutElement>();
            // A LayoutElement that ignores layout is treated as if no LayoutElement were present.
            isLayoutElementDriven = layoutElement != null && !layoutElement.ignoreLayout;
            RectTransform rect = rectTransform;
            // The axis is captured once, so changing dimension later does not affect closures that
            // were already built.
            bool width = dimension == Dimension.Width;
            if (isLayoutElementDriven)
            {
                getter = () => width ? layoutElement.preferredWidth : layoutElement.preferredHeight;
                setter = value =>
                {
                    if (width)
                    {
                        layoutElement.preferredWidth = value;
                    }
                    else
                    {
                        layoutElement.preferredHeight = value;
                    }
                };
            }
            else
            {
                getter = () => width ? rect.sizeDelta.x : rect.sizeDelta.y;
                // For example, with Width, value 50 and sizeDelta (80, 40), the rect's sizeDelta
                // becomes (50, 40).
                setter = value => rect.sizeDelta = width ? new Vector2(value, rect.sizeDelta.y) : new Vector2(rect.sizeDelta.x, value);
            }
            // The start value is read through the getter just built, so it comes from the same
            // source the setter writes.
            cachedSize = getter();
        }

        public override void Reset()
        {
            // The cached size is written at once, with no tween.
            setter(cachedSize);
        }
    }
}
