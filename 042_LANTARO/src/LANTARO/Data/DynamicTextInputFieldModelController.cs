using System;
using LANTARO.Theme;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// Controller for a text input field model; each nested part drives one piece of the field from
    /// the same DynamicTextInputFieldModel.
    /// </summary>
    public class DynamicTextInputFieldModelController : ModelController<DynamicTextInputFieldModel>
    {
        [Serializable]
        private class PrimaryLabelTextImpl : TextControllerImpl<DynamicTextInputFieldModel>
        {
        }

        [Serializable]
        private class CharacterCountTextImpl : TextControllerImpl<DynamicTextInputFieldModel>
        {
        }

        [Serializable]
        private class UnitLabelTextImpl : TextControllerImpl<DynamicTextInputFieldModel>
        {
        }

        [Serializable]
        private class ConfigureImpl : InputFieldControllerImpl<DynamicTextInputFieldModel>
        {
            /// <summary>
            /// Theme is assigned in the inspector per field, not taken from the model.
            /// </summary>
            [SerializeField]
            private InputFieldTheme inputFieldTheme;
            /// <summary>
            /// NonSerialized, so the version starts at zero on every load and is never written into
            /// the scene or prefab.
            /// </summary>
            [NonSerialized]
            private uint lastRefreshVersion;
        }

        [Serializable]
        private class HideIfNoHintImpl : HideableControllerImpl<DynamicTextInputFieldModel>
        {
        }
    }
}
