using System;

/// <summary>
/// A command an item sends to the view TargetId.
/// </summary>
public class RequestPayload
{
	public Guid TargetId;

	public CommandRequest Command;
}
