using System.Net;
using System.Threading.Tasks;

/// <summary>
/// Fallback handler for requests that no typed handler claims.
/// </summary>
public sealed class DefaultCommandHandler : ObjectCommandHandler
{
    protected override string GetRoutePath(int port)
    {
        return null;
    }

    protected override Task ProcessAsync(object command, HttpListenerContext context)
    {
        return null;
    }

    public DefaultCommandHandler()
    {
    }
}
