/// <summary>
/// Builds an AmplitudeAnalyticsEvent by storing values in Message.eventProperties. Every setter
/// routes through AddProperty and returns this, so calls can be chained. SetStringProperty and
/// SetStringArrayProperty also pass their values through NormalizeKey, while SetRawStringProperty
/// and SetObjectProperty store values unchanged. AnalyticsClient adds each JSON payload member
/// through SetObjectProperty and then calls CreateMessage.
/// </summary>
public class EventBuilder : MessageBuilder<AmplitudeAnalytics.AmplitudeAnalyticsEvent, EventBuilder>
{
	// Properties
	public override EventBuilder Self
	{
		get
		{
			return this;
		}
	}

	public long EventTimestamp
	{
		get
		{
			return Message.EventTime;
		}
	}

	// Methods
	/// <summary>
	/// Builds the event and hands it out.
	/// </summary>
	public override AmplitudeAnalytics.AmplitudeAnalyticsEvent CreateMessage()
	{
		// Build runs before Message is returned, so each CreateMessage call builds again.
		Build();
		return Message;
	}

	public override void Build()
	{
		Message.Build();
	}

	public EventBuilder SetLongArrayProperty(string key, long[] value)
	{
		return AddProperty(key, value);
	}

	public EventBuilder SetULongArrayProperty(string key, ulong[] value)
	{
		return AddProperty(key, value);
	}

	public EventBuilder SetStructArrayProperty<T>(string key, T[] value) where T : struct
	{
		return AddProperty(key, value);
	}

	public EventBuilder SetStringArrayProperty(string key, string[] value)
	{
		// A null array is stored as null because ConvertAll would throw on it; otherwise each
		// element is normalized.
		return AddProperty(key, value == null ? null : System.Array.ConvertAll(value, NormalizeKey));
	}

	public EventBuilder SetStructProperty<T>(string key, T value) where T : struct
	{
		return AddProperty(key, value);
	}

	public EventBuilder SetLongProperty(string key, long value)
	{
		return AddProperty(key, value);
	}

	public EventBuilder SetULongProperty(string key, ulong value)
	{
		return AddProperty(key, value);
	}

	public EventBuilder SetStringProperty(string key, string value)
	{
		return AddProperty(key, NormalizeKey(value));
	}

	public EventBuilder SetObjectProperty(string key, object value)
	{
		return AddProperty(key, value);
	}

	/// <summary>
	/// Only the key is normalized here; the value is stored exactly as given.
	/// </summary>
	public EventBuilder SetRawStringProperty(string key, string value)
	{
		return AddProperty(key, value);
	}

	private EventBuilder AddProperty(string key, object value)
	{
		// This is an indexer assignment, so a key that normalizes to one already set replaces the
		// earlier value.
		Message.eventProperties[NormalizeKey(key)] = value;
		return this;
	}
}
