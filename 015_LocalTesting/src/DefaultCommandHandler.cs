/*
 * Catch-all handler bound to the root localhost prefix: it reads any body as plain text and
 * answers 404 for every request it receives.
 */
using System.Net;
using System.Threading.Tasks;

public sealed class DefaultCommandHandler : ObjectCommandHandler
{
    protected override string GetRoutePath(int port)
    {
        return "http://localhost:" + port + "/";
    }

    /// <summary>
    /// Answers that no handler serves the request's path.
    /// </summary>
    protected override Task ProcessAsync(object command, HttpListenerContext context)
    {
        context.Response.StatusCode = (int)HttpStatusCode.NotFound;
        return Task.CompletedTask;
    }

    public DefaultCommandHandler()
    {
    }
}
