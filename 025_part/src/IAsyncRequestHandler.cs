/*
 * Contract for sending a request asynchronously with cancellation, and for processing one in place
 * by reference.
 */
using System.Threading;
using System.Threading.Tasks;

public interface IAsyncRequestHandler
{
    Task SendRequestAsync(RequestMessage request, CancellationToken cancellationToken);

    void ProcessRequest(ref RequestMessage request);
}
