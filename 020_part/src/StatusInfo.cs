using System;

/// <summary>
/// A status that sets a variable, named or by id.
/// </summary>
public class StatusInfo
{
	public string Variable;

	public Guid VariableId;
}
