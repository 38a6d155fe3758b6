/// <summary>
/// A record's metadata (RecordSet.Metadata). The records give none.
/// </summary>
public class DataSource
{
}
