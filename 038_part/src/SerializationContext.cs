/// <summary>
/// The scratch memory a serializer writes a value's bytes into; the bytes hold until its next use.
/// </summary>
public sealed class SerializationContext
{
	private byte[] buffer = new byte[64];

	public byte[] GetBuffer(int size)
	{
		if (buffer.Length < size)
		{
			buffer = new byte[size];
		}
		return buffer;
	}
}
