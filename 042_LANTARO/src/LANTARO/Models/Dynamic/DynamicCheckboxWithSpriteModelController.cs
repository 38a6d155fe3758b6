/*
 * Drives three view parts from one checkbox-with-sprite model. It puts the model's label into a
 * text field and its icon into an image, and it hides a third part whenever there is no icon.
 */
using System;
using LANTARO.Data;

namespace LANTARO.Models.Dynamic
{
    public class DynamicCheckboxWithSpriteModelController : ModelController<DynamicCheckboxWithSpriteModel>
    {
        [Serializable]
        private class LabelTextImpl : TextControllerImpl<DynamicCheckboxWithSpriteModel>
        {
            protected override void Configure()
            {
                label.text = Model?.Label;
            }
        }

        [Serializable]
        private class SpriteImageImpl : ImageControllerImpl<DynamicCheckboxWithSpriteModel>
        {
            protected override void Configure()
            {
                image.sprite = Model?.Icon;
            }
        }

        [Serializable]
        private class HideMissingSpriteImpl : HideableControllerImpl<DynamicCheckboxWithSpriteModel>
        {
            protected override void Configure()
            {
                // Icon is null when either the model or its element is missing, so the part hides
                // in both cases.
                SetVisible(Model?.Icon != null);
            }
        }
    }
}
