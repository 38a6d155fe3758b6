/// <summary>
/// A value that writes itself to a SerializationWriter and reads itself back from a SerializationReader.
/// </summary>
public interface IPackedSerializable
{
	void Write(ref SerializationWriter Writer);

	void Read(ref SerializationReader Reader);
}
