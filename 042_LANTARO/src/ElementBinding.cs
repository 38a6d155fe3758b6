/// <summary>
/// The data of one dynamic UI element; the element's model reads its properties from here.
/// </summary>
public abstract class ElementBinding
{
	/// <summary>
	/// This binding as the data type a model reads; null when it is of another type.
	/// </summary>
	public T GetProperties<T>() where T : ElementBinding
	{
		return this as T;
	}
}
