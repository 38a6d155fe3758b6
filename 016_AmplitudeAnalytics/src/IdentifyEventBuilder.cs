/// <summary>
/// Self returns the concrete builder type so inherited setters chain without casts.
/// </summary>
public class IdentifyEventBuilder : MessageBuilder<AmplitudeAnalytics.AmplitudeAnalyticsIdentifyMessage, IdentifyEventBuilder>
{
	// Properties
	public override IdentifyEventBuilder Self
	{
		get
		{
			return default;
		}
	}

	// Methods
	public override AmplitudeAnalytics.AmplitudeAnalyticsIdentifyMessage CreateMessage()
	{
		return default;
	}

	public override void Build()
	{
	}
}
