namespace LANTARO.Data
{
    /// <summary>
    /// The model of a checkbox: its label, and its on state read from and written to the data.
    /// </summary>
    public abstract class DynamicToggleModel<T> : DynamicUIElementModel<T>, IToggleable where T : SimplePanelModel
    {
        public string Label => Element?.Label;

        public bool IsOn
        {
            get => Element?.ValueGetter != null && Element.ValueGetter();
            set => Element?.OnValueChanged?.Invoke(value);
        }
    }
}
