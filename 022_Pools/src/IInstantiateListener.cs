/// <summary>
/// Contract with one parameterless void callback, OnInstantiate.
/// </summary>
public interface IInstantiateListener
{
	void OnInstantiate();
}
