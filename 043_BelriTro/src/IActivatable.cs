/// <summary>
/// Generic activation contract extending IActivationState that exposes a read-only IsActive flag
/// and takes an activation value of type T.
/// </summary>
public interface IActivatable<T> : IActivationState
{
	bool IsActive
	{
		get;
	}

	void SetActivation(T activation);
}
