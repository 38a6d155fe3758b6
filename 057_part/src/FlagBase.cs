/// <summary>
/// A command whose result is a yes or no: Evaluate asks the receiver, and Execute gives that answer.
/// </summary>
public abstract class FlagBase<TReceiver> : CommandBase<TReceiver, bool>
{
    protected FlagBase(TReceiver receiver)
    {
        Receiver = receiver;
    }

    public abstract bool Evaluate();

    public override bool Execute()
    {
        return Evaluate();
    }
}
