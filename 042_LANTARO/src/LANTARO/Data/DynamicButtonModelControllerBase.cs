using System;
using System.Collections.Generic;
using LANTARO.Theme;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// Drives a button through the IButtonView interface, so any model implementing it can feed the
    /// same label, icon and theme parts.
    /// </summary>
    public class DynamicButtonModelControllerBase : InterfaceModelController<IButtonView>
    {
        [Serializable]
        private class LabelTextImpl : TextControllerImpl<IButtonView>
        {
        }

        [Serializable]
        private class Hideable_LabelText : HideableControllerImpl<IButtonView>
        {
        }

        [Serializable]
        private class IconImageImpl : ImageControllerImpl<IButtonView>
        {
            /// <summary>
            /// Not marked SerializeField, so Unity does not save it with the component.
            /// </summary>
            private Material initialMaterial;
            [NonSerialized]
            private uint lastRefreshVersion;
        }

        [Serializable]
        private class Hideable_ButtonTheme : HideableControllerImpl<IButtonView>
        {
            [SerializeField]
            private ButtonTheme buttonTheme;
            /// <summary>
            /// Public list, so Unity serializes it and it shows in the inspector.
            /// </summary>
            public List<SelectionMode> showForThemes;
        }

        [Serializable]
        private class Hideable_ButtonIcon : HideableControllerImpl<IButtonView>
        {
        }

        [Serializable]
        private class Hideable_ButtonIconBorder : HideableControllerImpl<IButtonView>
        {
        }

        [Serializable]
        private class ButtonImpl : ButtonControllerImpl<IButtonView>
        {
            [SerializeField]
            private ButtonTheme buttonTheme;
            /// <summary>
            /// NonSerialized, so every load starts from version zero.
            /// </summary>
            [NonSerialized]
            private uint lastRefreshVersion;
        }
    }
}
