/// <summary>
/// Exposes the session id both as a property and through a getter, and records events, user, group
/// and property values.
/// </summary>
public interface ITrackingService
{
	// Properties
	long SessionId { get; }

	// Methods
	long GetSessionId();

	void SetSessionId(long sessionId, bool notify = true);

	void RecordEvent(string userId, string eventType, string eventProperties);

	void SetUserId(string userId);

	void SetGroup(string userId, string groupType, string groupName);

	void SetProperty(string key, object value, object previousValue);
}
