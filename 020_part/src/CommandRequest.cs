using System;

/// <summary>
/// A command that writes a variable, named or by id.
/// </summary>
public class CommandRequest
{
	public string Variable;

	public Guid VariableId;
}
