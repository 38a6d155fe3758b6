/*
 * Binds a slider to a dynamic radio-button slider model. Configure copies the model state into the
 * slider, but only when the model's Version has changed. User moves of the slider go back to the
 * model through ApplyValue.
 */
using System;
using LANTARO.Data;
using LANTARO.Theme;
using UnityEngine;

namespace LANTARO
{
    public class DynamicRadioButtonSliderModelController : ModelController<DynamicRadioButtonSliderModel>
    {
        [Serializable]
        private class ConfigureRadioButtonSliderImpl : RadioButtonSliderControllerImpl<DynamicRadioButtonSliderModel>
        {
            [SerializeField]
            private SliderTheme sliderTheme;
            [NonSerialized]
            private uint lastRefreshVersion;

            protected override void Configure()
            {
                // A model not changed since the last refresh is not applied again.
                if (Model == null || Model.Version == lastRefreshVersion)
                {
                    return;
                }
                lastRefreshVersion = Model.Version;
                slider.interactable = !Model.IsDisabled;
                // SetValueWithoutNotify stops this refresh from raising the slider's
                // onValueChanged event.
                slider.SetValueWithoutNotify(Model.StepSize);
                if (sliderTheme != null)
                {
                    sliderTheme.Apply();
                }
            }

            protected override void ApplyValue(float value)
            {
                Model?.ChangeSliderValue(value);
            }
        }
    }
}
