using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

public abstract class HttpCommandHandler<TCommand>
{
    private readonly HttpListener listener;

    /// <summary>
    /// Each subclass picks the route it answers under for a port.
    /// </summary>
    protected abstract string GetRoutePath(int port);

    /// <summary>
    /// Listens on the given port, parses each request into a command and hands it to the subclass
    /// until the token is cancelled.
    /// </summary>
    public Task ReceiveCommandAsync(int port, CancellationToken cancellationToken)
    {
        return null;
    }

    protected abstract Task ProcessAsync(TCommand command, HttpListenerContext context);

    protected CancellationToken ShutdownToken { get; private set; }

    protected virtual Task<TCommand> ParseCommandAsync(HttpListenerContext context)
    {
        return null;
    }

    /// <summary>
    /// The base treats no exception as recoverable; subclasses widen this.
    /// </summary>
    protected virtual bool IsRecoverableError(Exception exception)
    {
        return false;
    }
}
