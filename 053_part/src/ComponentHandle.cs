/// <summary>
/// A keyed store's entry: the stored value, boxed; default when there is none.
/// </summary>
public readonly struct ComponentHandle
{
	public readonly object Value;

	public ComponentHandle(object value)
	{
		Value = value;
	}
}
