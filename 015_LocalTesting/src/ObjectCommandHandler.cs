/*
 * Skips JSON parsing: the command passed on is the raw request body string.
 */
using System.Net;
using System.Threading.Tasks;

public abstract class ObjectCommandHandler : HttpCommandHandler<object>
{
    protected override async Task<object> ParseCommandAsync(HttpListenerContext context)
    {
        return await ReadBodyAsync(context);
    }
}
