/// <summary>
/// Takes the setting value that decides whether something is active.
/// </summary>
public interface IActivationSetter<T>
{
	void SetActivation(T activation);
}
