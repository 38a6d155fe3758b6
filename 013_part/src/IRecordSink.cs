/// <summary>
/// Receives room records. Only named in signatures here.
/// </summary>
internal interface IRecordSink
{
}
