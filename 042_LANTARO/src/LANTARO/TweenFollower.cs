using System;
using UnityEngine;
using UnityEngine.UI;

namespace LANTARO
{
    /// <summary>
    /// Component for reflecting properties over time by 'tweening' them smoothly.
    /// This is useful for mixing multiple sources of changes without discontinuities, such as when morphing the size of a list item.
    /// </summary>
    public class TweenFollower : MonoBehaviour
    {
        [Serializable]
        private class TweenSettings
        {
            /// <summary>
            /// Tween length, used per target change; defaults to one unit with linear easing.
            /// </summary>
            public float duration = 1f;
            public EKLBKGNACCF.EaseType easingFunction = EKLBKGNACCF.EaseType.Linear;
        }

        //Context data
        [SerializeField] private RectTransform rectTransform;
        /// <summary>
        /// Source of the colour that colorGetter and colorSetter read and write.
        /// </summary>
        [SerializeField] private Graphic graphic;

        [SerializeField] private TweenSettings positionTweenSettings;
        [SerializeField] private TweenSettings colorTweenSettings;

        /// <summary>
        /// Kept so a running tween can be retargeted rather than stacked with a second one.
        /// </summary>
        private ITweenTarget positionTween;
        private ITweenTarget colorTween;

        private Func<Color> colorGetter;
        private Action<Color> colorSetter;
        
        public void SetTargetIsVisible(bool isVisible)
        {
        }

        public void SetTargetPositionWorldSpace(Vector3 worldPosition)
        {
        }

        public void SetTargetColor(Color color)
        {
        }

        private void Awake()
        {
        }
    }
}
