namespace LANTARO.Data
{
    /// <summary>
    /// The model of a dynamic UI built from panel data: a page's body or footer.
    /// </summary>
    public class DynamicUIModel : DynamicPanelModel<PanelDefinition>
    {
    }
}
