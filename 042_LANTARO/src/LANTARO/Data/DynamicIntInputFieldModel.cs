using System;

namespace LANTARO.Data
{
    /// <summary>
    /// The model of a whole-number input field with step buttons; a step stays within the range.
    /// </summary>
    public class DynamicIntInputFieldModel : DynamicSliderModel<SliderOptions>
    {
        public void Increment()
        {
            Object.CurrentValue = Math.Min(MathF.Round(CurrentValue) + 1f, MaximumValue);
        }

        public void Decrement()
        {
            Object.CurrentValue = Math.Max(MathF.Round(CurrentValue) - 1f, MinimumValue);
        }
    }
}
