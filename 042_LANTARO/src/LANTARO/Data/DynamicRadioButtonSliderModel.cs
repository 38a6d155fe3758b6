namespace LANTARO.Data
{
    /// <summary>
    /// The model of a slider shown as labelled notches: a slider model over SliderOptions.
    /// </summary>
    public class DynamicRadioButtonSliderModel : DynamicSliderModel<SliderOptions>
    {
    }
}
