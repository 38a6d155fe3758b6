/// <summary>
/// Formats a list of struct values.
/// </summary>
public sealed class ValueFormatter<T> where T : struct
{
}
