/// <summary>
/// One pass over the buffers of a data source, opened by IDataSource.OpenSequence.
/// </summary>
public class BufferSequence
{
}
