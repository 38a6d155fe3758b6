/// <summary>
/// Where a data context's Read puts the value it was asked for.
/// </summary>
public sealed class ValueSource
{
    public object Value;
}
