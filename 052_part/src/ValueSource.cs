/// <summary>
/// Where a data context keeps its value; contexts made on one source share it.
/// </summary>
public sealed class ValueSource
{
    public object Value;
}
