using System;
using LANTARO.Theme;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO.Animation
{
    /// <summary>
    /// Base for transitions that tween one dimension of an element, either its width or its height.
    /// </summary>
    [System.Serializable]
    public abstract class SizeTransition : TweenTransition
    {
        private enum Dimension
        {
            Width,
            Height,
        }

        /// <summary>
        /// Picks the axis that the getter and setter read and write.
        /// </summary>
        [SerializeField]
        private Dimension dimension;
        /// <summary>
        /// NonSerialized fields hold runtime state only and start empty after every load.
        /// </summary>
        [NonSerialized]
        private System.Single cachedSize;
        /// <summary>
        /// Optional LayoutElement; isLayoutElementDriven records whether sizing goes through it.
        /// </summary>
        [NonSerialized]
        private LayoutElement layoutElement;
        private System.Boolean isLayoutElementDriven;
        /// <summary>
        /// Getter and setter hide whether the size is read from the LayoutElement or elsewhere, so
        /// subclasses only call these delegates.
        /// </summary>
        [NonSerialized]
        private Func<System.Single> getter;
        [NonSerialized]
        private Action<System.Single> setter;

        /// <summary>
        /// CachedSize holds the starting size kept by the base class; CurrentSize is the live
        /// value.
        /// </summary>
        protected System.Single CachedSize
        {
            get
            {
                System.Single b;
                b = default;
                return b;
            }
        }

        protected System.Single CurrentSize
        {
            get
            {
                System.Single b;
                b = default;
                return b;
            }
        }

        protected Func<System.Single> Getter
        {
            get
            {
                return default;
            }
        }

        protected Action<System.Single> Setter
        {
            get
            {
                return default;
            }
        }

        protected override void Initialize()
        {
        }

        public override void Reset()
        {
        }
    }
}
