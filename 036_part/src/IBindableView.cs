/// <summary>
/// Redeclares Value with new, hiding IBindable's getter of the same name.
/// </summary>
public interface IBindableView<T> : IBindable<T>
{
	new T Value
	{
		get;
	}
}
