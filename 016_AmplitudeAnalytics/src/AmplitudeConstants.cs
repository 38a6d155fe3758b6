/*
 * Gathers the wire keys and limits used to build messages. It also holds the check that filters
 * keys against the current client's disabled list and a factory that describes the running machine
 * as DeviceInfo.
 */
using System;
using System.Runtime.InteropServices;
using AmplitudeAnalytics;

public class AmplitudeConstants {
	/// <summary>
	/// False for a key that the active settings list among their disabled keys, so it is not sent.
	/// </summary>
	internal static bool IsEnabled(string key) {
		// Any null along the chain yields null, which is not true, so a key counts as enabled when
		// there is no current client or no disabled list; only an explicit match disables it.
		bool result = AmplitudeAnalyticsClient.Current?.disabledKeys?.Contains(key) != true;
		return result;
	}

	/// <summary>
	/// Describes this machine: platform, operating system and processor.
	/// </summary>
	public static readonly Func<AmplitudeAnalyticsIdentifyMessage.DeviceInfo> DeviceInfoFactory = delegate() {
		// Built fresh on each call; brand, manufacturer and device type stay null, so AddValue
		// leaves them out.
		AmplitudeAnalyticsIdentifyMessage.DeviceInfo result = new AmplitudeAnalyticsIdentifyMessage.DeviceInfo {
			platform = Environment.OSVersion.Platform.ToString(),
			osName = RuntimeInformation.OSDescription,
			osVersion = Environment.OSVersion.Version.ToString(),
			deviceModel = RuntimeInformation.ProcessArchitecture.ToString()
		};
		return result;
	};

	public const int ApiVersion = 2;

	public const int UploadBatchSize = 100;

	public const int MaxEventQueueSize = 1000;

	/// <summary>
	/// 30 minutes in milliseconds: 30 × 60 × 1000.
	/// </summary>
	public const long SessionTimeoutMillis = 1800000L;

	/// <summary>
	/// NormalizeKey cuts both property keys and string values to this many characters.
	/// </summary>
	public const int MaxPropertyValueLength = 1024;

	/// <summary>
	/// Validate throws when user or event properties exceed this count; exactly 1000 is allowed.
	/// </summary>
	public const int MaxPropertyCount = 1000;

	public const string AmplitudeSequenceNumber = "amplitude_sequence_number";

	public const string AmplitudeUserId = "amplitude_user_id";

	public const string AmplitudeLastTime = "amplitude_last_time";

	public const string InitializeAnalytics = "initialize_analytics";

	public const string SessionStart = "session_start";

	public const string SessionEnd = "session_end";

	public const string InsertId = "insert_id";

	public const string EventTime = "event_time";

	public const string SessionId = "session_id";

	public const string SessionTrackingData = "session_tracking_data";

	public const string UserProperties = "user_properties";

	public const string AppVersion = "app_version";

	public const string Ip = "ip";

	public const string Language = "language";

	public const string StableId = "stable_id";

	public const string Platform = "platform";

	public const string OsName = "os_name";

	public const string OsVersion = "os_version";

	public const string DeviceBrand = "device_brand";

	public const string DeviceManufacturer = "device_manufacturer";

	public const string DeviceModel = "device_model";

	public const string DeviceType = "device_type";

	public const string Price = "price";

	public const string Quantity = "quantity";

	public const string Revenue = "revenue";

	/// <summary>
	/// Sent exactly as written; unlike most keys here, this one and RevenueType are camelCase.
	/// </summary>
	public const string ProductId = "productId";

	public const string RevenueType = "revenueType";

	public const string EventType = "event_type";

	public const string UserId = "user_id";

	public const string EventProperties = "event_properties";

	public const int MaxRetryCount = 10;
}
