/// <summary>
/// Holds a value formatter and an array formatter for struct type T, both supplied through the
/// second constructor; the parameterless constructor leaves both null.
/// </summary>
public class ValueStore<T> : StructSerializer<T> where T : struct
{
	protected ValueFormatter<T> valueList;

	protected ArrayFormatter<T> valueIndex;

	public ValueStore()
	{
	}

	public ValueStore(ValueFormatter<T> valueList, ArrayFormatter<T> valueIndex)
	{
		this.valueList = valueList;
		this.valueIndex = valueIndex;
	}
}
