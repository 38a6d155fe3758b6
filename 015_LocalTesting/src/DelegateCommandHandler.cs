/*
 * Lets a subclass supply its request processing as a delegate, which receives the parsed command,
 * the request context and the token given to ReceiveCommandAsync.
 */
using System;
using System.Net;
using System.Threading.Tasks;

public abstract class DelegateCommandHandler<TCommand> : HttpCommandHandler<TCommand>
{
    private readonly Func<TCommand, HttpListenerContext, System.Threading.CancellationToken, Task> handler;

    protected DelegateCommandHandler(Func<TCommand, HttpListenerContext, System.Threading.CancellationToken, Task> handler)
    {
        this.handler = handler;
    }

    protected override Task ProcessAsync(TCommand command, HttpListenerContext context)
    {
        // The delegate may write the response; the base loop closes it once the returned task
        // completes.
        return handler(command, context, ShutdownToken);
    }
}
