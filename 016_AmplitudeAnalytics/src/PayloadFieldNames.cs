/// <summary>
/// String constants for payload field names. Because they are const, their values are compiled into
/// any code that uses them, so changing a value only takes effect after that code is recompiled.
/// </summary>
public class PayloadFieldNames
{
	public const string BatchKey = "batch";

	public const string TypeKey = "type";

	public const string IdentifyKey = "identify";

	public const string TrackKey = "track";

	public const string UserIdKey = "userId";

	public const string AnonymousIdKey = "anonymousId";

	public const string StableIdKey = "stable_id";

	public const string MessageIdKey = "messageId";

	public const string EventKey = "event";

	public const string VersionKey = "version";

	public const string LocaleKey = "locale";

	public const string NameKey = "name";

	public const string PropertiesKey = "properties";

	public const string TraitsKey = "traits";

	public const string ContextKey = "context";

	public const string AppKey = "app";

	public const string OsKey = "os";

	public const string DeviceKey = "device";

	public const string OriginalTimestampKey = "originalTimestamp";

	public const string BrandKey = "brand";

	public const string ManufacturerKey = "manufacturer";

	public const string ModelKey = "model";

	/// <summary>
	/// Holds the same string as TypeKey, so the two cannot be told apart by value.
	/// </summary>
	public const string DeviceTypeKey = "type";
}
