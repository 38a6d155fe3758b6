using System;

/// <summary>
/// The answer an item takes from the view SourceId.
/// </summary>
public class ResponsePayload
{
	public Guid SourceId;

	public CommandResponse Command;
}
