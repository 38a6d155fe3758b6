/// <summary>
/// Data that writes itself into a bitstream and reads itself back.
/// </summary>
public interface ISerializableData
{
	void ReadFrom(ref SerializationReader reader);

	void WriteTo(ref SerializationWriter writer);
}
