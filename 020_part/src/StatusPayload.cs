using System;

/// <summary>
/// The status an item reports for the view ViewId.
/// </summary>
public class StatusPayload
{
	public Guid ViewId;

	public StatusInfo Info;
}
