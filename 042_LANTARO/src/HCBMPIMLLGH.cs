public class HCBMPIMLLGH
{
    /// <summary>
    /// The category a user-made item is reported under; the code names no value of it.
    /// </summary>
    public enum UgcReportCategory
    {
    }
}
