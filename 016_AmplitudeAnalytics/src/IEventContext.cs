/// <summary>
/// AnalyticsClient reads UserId and AppVersion into messages, and IsOptedOut blocks sending;
/// Identify adds Locale as the language property.
/// </summary>
public interface IEventContext
{
	// Properties
	bool IsDebugMode { get; }

	bool IsOptedOut { get; }

	bool IsLimitAdTracking { get; }

	bool IsFirstLaunch { get; }

	bool? HasConsent { get; }

	int? SessionCount { get; }

	int RetryCount { get; }

	string Locale { get; }

	string AppVersion { get; }

	string DeviceId { get; }

	string UserId { get; }

	string Platform { get; }

	string Country { get; }

	double Latitude { get; }
}
