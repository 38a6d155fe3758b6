/// <summary>
/// Keeps timers keyed by T. Only named in signatures here.
/// </summary>
public class TimerHost<T>
{
	/// <summary>
	/// One timer on the host's stack.
	/// </summary>
	public class StackTimer
	{
	}
}
