using System;
using LANTARO.Theme;
using UnityEngine;

namespace LANTARO.Data
{
    /// <summary>
    /// Each nested implementation is serializable so its settings can be assigned per instance in
    /// the Unity inspector.
    /// </summary>
    public class DynamicInputFieldModelController_MultiSelectConfig : LANTARO.Data.ModelController<LANTARO.Data.DynamicInputFieldModel_MultiSelectConfig>
    {
        [Serializable]
        private class PrimaryLabelTextImpl : TextControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
            }
        }

        [Serializable]
        private class SecondaryLabelTextImpl : TextControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
            }
        }

        [Serializable]
        private class UnitLabelTextImpl : TextControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
            }
        }

        [Serializable]
        private class ConfigureImpl : InputFieldControllerImpl<ITextInputField>
        {
            /// <summary>
            /// Theme applied to the input field, assigned in the inspector.
            /// </summary>
            [SerializeField]
            private InputFieldTheme inputFieldTheme;
            /// <summary>
            /// Excluded from serialization, so it starts at zero each time the object is loaded and
            /// is never saved with the scene or prefab.
            /// </summary>
            [NonSerialized]
            private uint lastRefreshVersion;

            protected override void Configure()
            {
            }

            protected override void SetText( string text )
            {
            }

            protected override void SetPlaceholder( string placeholder )
            {
            }
        }

        /// <summary>
        /// Hides its target based on the unit label of the bound input field.
        /// </summary>
        [Serializable]
        private class HideIfNoUnitLabelImpl : HideableControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
            }
        }

        /// <summary>
        /// Hides its target based on the primary label of the bound input field.
        /// </summary>
        [Serializable]
        private class HideIfNoPrimaryLabelImpl : HideableControllerImpl<ITextInputField>
        {
            protected override void Configure()
            {
            }
        }
    }
}
