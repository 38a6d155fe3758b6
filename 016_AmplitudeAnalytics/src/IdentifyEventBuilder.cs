/// <summary>
/// Builds identify messages; CreateMessage runs Build before returning Message, and AnalyticsClient
/// adds values through WithProperty and WithDeviceInfo.
/// </summary>
public class IdentifyEventBuilder : MessageBuilder<AmplitudeAnalytics.AmplitudeAnalyticsIdentifyMessage, IdentifyEventBuilder>
{
	// Properties
	public override IdentifyEventBuilder Self
	{
		get
		{
			return this;
		}
	}

	// Methods
	public override AmplitudeAnalytics.AmplitudeAnalyticsIdentifyMessage CreateMessage()
	{
		Build();
		return Message;
	}

	public override void Build()
	{
		Message.Build();
	}
}
