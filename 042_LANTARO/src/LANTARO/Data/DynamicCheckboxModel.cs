namespace LANTARO.Data
{
    /// <summary>
    /// The model of a plain checkbox.
    /// </summary>
    public class DynamicCheckboxModel : DynamicToggleModel<SimplePanelModel>
    {
    }
}
