/*
 * Fluent base for message builders: BLDR is the concrete builder, returned through Self so that
 * chained calls keep its type. Every With method writes straight into Message, which must be
 * assigned before any of them runs.
 */
using AmplitudeAnalytics;

public abstract class MessageBuilder<M, BLDR> where M : AmplitudeAnalyticsIdentifyMessage where BLDR : MessageBuilder<M, BLDR>
{
	protected internal M Message;

	public abstract void Build();

	public abstract M CreateMessage();

	public abstract BLDR Self { get; }

	public BLDR WithDeviceInfo(AmplitudeAnalyticsIdentifyMessage.DeviceInfo deviceInfo)
	{
		Message.deviceInfo = deviceInfo;
		return Self;
	}

	public BLDR WithRevenue(AmplitudeAnalyticsIdentifyMessage.RevenueData revenueData)
	{
		Message.revenueData = revenueData;
		return Self;
	}

	public BLDR WithProperty(string key, string value)
	{
		// The value is trimmed and truncated too; for example, a 1500-character value keeps its
		// first 1024 characters.
		return SetProperty(key, NormalizeKey(value));
	}

	public BLDR WithProperty<T>(string key, T value) where T : struct
	{
		return SetProperty(key, value);
	}

	public BLDR WithProperty(string key, long value)
	{
		return SetProperty(key, value);
	}

	public BLDR WithProperty(string key, ulong value)
	{
		return SetProperty(key, value);
	}

	/// <summary>
	/// Trims the text and cuts it to MaxPropertyValueLength; null stays null.
	/// </summary>
	internal static string NormalizeKey(string value)
	{
		string trimmed = value?.Trim();
		return trimmed != null && trimmed.Length > AmplitudeConstants.MaxPropertyValueLength ? trimmed.Substring(0, AmplitudeConstants.MaxPropertyValueLength) : trimmed;
	}

	/// <summary>
	/// Sets a user property of the message.
	/// </summary>
	private BLDR SetProperty(string key, object value)
	{
		Message.userProperties ??= new System.Collections.Generic.Dictionary<string, object>();
		// Keys that normalize alike, such as " a " and "a", share one entry and the later value
		// wins; a null key throws from the dictionary indexer.
		Message.userProperties[NormalizeKey(key)] = value;
		return Self;
	}
}
