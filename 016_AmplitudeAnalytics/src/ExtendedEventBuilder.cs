/// <summary>
/// EventBuilder whose Build override only calls the base Build.
/// </summary>
public class ExtendedEventBuilder : EventBuilder
{
	// Methods
	public override void Build()
	{
		base.Build();
	}
}
