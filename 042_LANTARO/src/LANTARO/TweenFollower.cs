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
        
        /// <summary>
        /// Fades the colour's alpha to 1 or 0.
        /// </summary>
        public void SetTargetIsVisible(bool isVisible)
        {
            Color color = colorGetter();
            color.a = isVisible ? 1f : 0f;
            SetTargetColor(color);
        }

        public void SetTargetPositionWorldSpace(Vector3 worldPosition)
        {
            positionTween?.Cancel();
            Vector3 start = rectTransform.position;
            positionTween = new Animation.AnimationRoutine(positionTweenSettings.duration,
                t => rectTransform.position = Vector3.LerpUnclamped(start, worldPosition, t));
        }

        public void SetTargetColor(Color color)
        {
            colorTween?.Cancel();
            Color start = colorGetter();
            colorTween = new Animation.AnimationRoutine(colorTweenSettings.duration,
                t => colorSetter(Color.LerpUnclamped(start, color, t)));
        }

        private void Awake()
        {
            colorGetter = () => graphic.color;
            colorSetter = color => graphic.color = color;
        }
    }
}
