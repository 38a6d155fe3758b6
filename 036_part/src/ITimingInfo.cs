/// <summary>
/// Read-only delay, interval and timeout values, all given as doubles.
/// </summary>
public interface ITimingInfo
{
	double Delay
	{
		get;
	}

	double Interval
	{
		get;
	}

	double Timeout
	{
		get;
	}
}
