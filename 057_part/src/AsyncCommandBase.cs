using System.Threading.Tasks;

/// <summary>
/// A command whose receiver answers later: Execute returns the task of the result.
/// </summary>
public abstract class AsyncCommandBase<TReceiver, TResult> : CommandBase<TReceiver, Task<TResult>>
{
    protected AsyncCommandBase(TReceiver receiver)
    {
        Receiver = receiver;
    }
}
