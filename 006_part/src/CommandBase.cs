/// <summary>
/// Base for commands: a subclass does its work in Execute, given an argument array.
/// </summary>
public abstract class CommandBase
{
	public abstract void Execute(object[] args);
}
