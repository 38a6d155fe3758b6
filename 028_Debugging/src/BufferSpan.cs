/// <summary>
/// The categories a LoadResult was made from.
/// </summary>
internal readonly struct BufferSpan
{
	public readonly PackedValue Value;

	public BufferSpan(in PackedValue value)
	{
		Value = value;
	}
}
