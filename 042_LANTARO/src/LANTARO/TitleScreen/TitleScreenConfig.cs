using UnityEngine;

namespace LANTARO.TitleScreen
{
    /// <summary>
    /// ScriptableObject holding the title screen layout sizes.
    /// </summary>
    public class TitleScreenConfig : ScriptableObject
    {
        private static LANTARO.TitleScreen.TitleScreenConfig _instance;
        public static LANTARO.TitleScreen.TitleScreenConfig Instance { get; }
        [SerializeField]
        private Vector2 _titleScreenSurfaceLandscapeSize;
        /// <summary>
        /// Read-only view of the serialized landscape surface size.
        /// </summary>
        public Vector2 TitleScreenSurfaceLandscapeSize { get; }
        [SerializeField]
        private Vector2 _titleScreenPortraitPageDefaultSize;
        /// <summary>
        /// Read-only view of the serialized default portrait page size.
        /// </summary>
        public Vector2 TitleScreenPortraitPageDefaultSize { get; }
    }
}
