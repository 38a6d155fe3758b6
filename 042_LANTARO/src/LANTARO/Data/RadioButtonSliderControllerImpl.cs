namespace LANTARO.Data
{
    /// <summary>
    /// Base for pieces that drive a radio-button slider: a slider piece whose value is the slider's
    /// normalized position.
    /// </summary>
    public abstract class RadioButtonSliderControllerImpl<T> : SliderControllerImpl<T> where T : class, IViewComponent
    {
    }
}
