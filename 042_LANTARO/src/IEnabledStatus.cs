/// <summary>
/// A single read-only flag for whether an object is enabled.
/// </summary>
public interface IEnabledStatus
{
	bool IsEnabled { get; }
}
