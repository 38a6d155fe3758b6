namespace LANTARO.Data
{
    /// <summary>
    /// The callouts a screen shows over its content.
    /// </summary>
    public class CalloutListModel : OverlayEntryListModel
    {
    }
}
