using AmplitudeAnalytics;

/// <summary>
/// BLDR is the concrete builder type, so chained With calls keep returning it.
/// </summary>
public abstract class MessageBuilder<M, BLDR> where M : AmplitudeAnalyticsIdentifyMessage where BLDR : MessageBuilder<M, BLDR>
{
	protected M Message;

	public abstract void Build();

	public abstract M CreateMessage();

	/// <summary>
	/// Each subclass returns itself so the shared With methods can return the derived type.
	/// </summary>
	public abstract BLDR Self { get; }

	public BLDR WithDeviceInfo(AmplitudeAnalyticsIdentifyMessage.DeviceInfo deviceInfo)
	{
		return null;
	}

	public BLDR WithRevenue(AmplitudeAnalyticsIdentifyMessage.RevenueData revenueData)
	{
		return null;
	}

	/// <summary>
	/// Several overloads keep string, long and ulong from being boxed through the struct version.
	/// </summary>
	public BLDR WithProperty(string key, string value)
	{
		return null;
	}

	public BLDR WithProperty<T>(string key, T value) where T : struct
	{
		return null;
	}

	public BLDR WithProperty(string key, long value)
	{
		return null;
	}

	public BLDR WithProperty(string key, ulong value)
	{
		return null;
	}

	/// <summary>
	/// Returns null here, so callers cannot rely on a normalised key.
	/// </summary>
	internal static string NormalizeKey(string value)
	{
		return null;
	}

	private BLDR SetProperty(string key, object value)
	{
		return null;
	}
}
