/// <summary>
/// The description of a world the loader parses from its data.
/// </summary>
public class ObjectDescriptor
{
}
