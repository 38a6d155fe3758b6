/// <summary>
/// Fluent builder: every setter returns the builder so calls can chain.
/// </summary>
public class EventBuilder : MessageBuilder<AmplitudeAnalytics.AmplitudeAnalyticsEvent, EventBuilder>
{
	// Properties
	public override EventBuilder Self
	{
		get
		{
			return default;
		}
	}

	/// <summary>
	/// A long value; the unit is not fixed by this type.
	/// </summary>
	public long EventTimestamp
	{
		get
		{
			return default;
		}
	}

	// Methods
	public override AmplitudeAnalytics.AmplitudeAnalyticsEvent CreateMessage()
	{
		return default;
	}

	public override void Build()
	{
	}

	public EventBuilder SetLongArrayProperty(string key, long[] value)
	{
		return default;
	}

	public EventBuilder SetULongArrayProperty(string key, ulong[] value)
	{
		return default;
	}

	/// <summary>
	/// The struct constraint keeps reference types out; use SetObjectProperty for those.
	/// </summary>
	public EventBuilder SetStructArrayProperty<T>(string key, T[] value) where T : struct
	{
		return default;
	}

	public EventBuilder SetStringArrayProperty(string key, string[] value)
	{
		return default;
	}

	public EventBuilder SetStructProperty<T>(string key, T value) where T : struct
	{
		return default;
	}

	public EventBuilder SetLongProperty(string key, long value)
	{
		return default;
	}

	public EventBuilder SetULongProperty(string key, ulong value)
	{
		return default;
	}

	public EventBuilder SetStringProperty(string key, string value)
	{
		return default;
	}

	public EventBuilder SetObjectProperty(string key, object value)
	{
		return default;
	}

	/// <summary>
	/// Kept apart from SetStringProperty so the value can be stored as given.
	/// </summary>
	public EventBuilder SetRawStringProperty(string key, string value)
	{
		return default;
	}

	/// <summary>
	/// Private, so every property goes through the typed setters above.
	/// </summary>
	private EventBuilder AddProperty(string key, object value)
	{
		return default;
	}
}
