/// <summary>
/// A byte codec for one value type.
/// </summary>
public interface IBinaryCodec
{
	System.Type ValueType { get; }
}
