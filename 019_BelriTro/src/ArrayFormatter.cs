/// <summary>
/// Formats an index of struct values.
/// </summary>
public sealed class ArrayFormatter<T> where T : struct
{
}
