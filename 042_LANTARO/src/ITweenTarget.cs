/// <summary>
/// A running tween toward a target; a new target cancels it and starts another from where it is.
/// </summary>
public interface ITweenTarget
{
	bool IsRunning { get; }

	void Cancel();
}
