/*
 * Supplies two title-screen sizes set in the inspector, from a ScriptableObject loaded from
 * Resources on first use. Both properties are read-only views of serialized fields.
 */
using UnityEngine;

namespace LANTARO.TitleScreen
{
    public class TitleScreenConfig : ScriptableObject
    {
        private static LANTARO.TitleScreen.TitleScreenConfig _instance;
        /// <summary>
        /// The asset shipped as Resources/TitleScreenConfig, loaded when first asked for.
        /// </summary>
        public static TitleScreenConfig Instance
        {
            get
            {
                // A failed load leaves this null, so every access calls Resources.Load again until
                // the asset is found.
                if (_instance == null)
                {
                    _instance = Resources.Load<TitleScreenConfig>(nameof(TitleScreenConfig));
                }
                return _instance;
            }
        }
        [SerializeField]
        private Vector2 _titleScreenSurfaceLandscapeSize;
        public Vector2 TitleScreenSurfaceLandscapeSize => _titleScreenSurfaceLandscapeSize;
        [SerializeField]
        private Vector2 _titleScreenPortraitPageDefaultSize;
        public Vector2 TitleScreenPortraitPageDefaultSize => _titleScreenPortraitPageDefaultSize;
    }
}
