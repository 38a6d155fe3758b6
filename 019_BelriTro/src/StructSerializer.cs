/// <summary>
/// Base of the serializers of struct values.
/// </summary>
public abstract class StructSerializer<T> where T : struct
{
}
