/*
 * Runs a single-prefix HTTP listener loop. Each request is parsed into a TCommand by
 * ParseCommandAsync, passed to ProcessAsync, and then its response is closed. Subclasses choose
 * the prefix, the parsing and the processing. A parse failure answers 400 and moves on to the next
 * request. A processing failure answers 500 and ends the loop unless IsRecoverableError accepts
 * it. Cancelling the token stops the listener, which ends the pending wait and leaves the loop
 * quietly.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

public abstract class HttpCommandHandler<TCommand>
{
    private readonly HttpListener listener = new HttpListener();

    protected abstract string GetRoutePath(int port);

    public async Task ReceiveCommandAsync(int port, CancellationToken cancellationToken)
    {
        // This is stored before listening starts, so processing code can watch for shutdown
        // through ShutdownToken.
        ShutdownToken = cancellationToken;
        listener.Prefixes.Add(GetRoutePath(port));
        listener.Start();
        using CancellationTokenRegistration stop = cancellationToken.Register(listener.Stop);
        try
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                // Waits for the next request; once cancellation stops the listener, this wait
                // throws, and the filtered catch below swallows that.
                HttpListenerContext context = await listener.GetContextAsync();
                try
                {
                    TCommand command;
                    try
                    {
                        command = await ParseCommandAsync(context);
                    }
                    catch (Exception exception)
                    {
                        Reply(context, HttpStatusCode.BadRequest, exception.Message);
                        // A malformed body rejects only this request, and Reply has already closed
                        // its response.
                        continue;
                    }
                    await ProcessAsync(command, context);
                    // Closing sends the response, including any status or body written by
                    // ProcessAsync.
                    context.Response.Close();
                }
                catch (Exception exception)
                {
                    Reply(context, HttpStatusCode.InternalServerError, exception.Message);
                    // By default no error is recoverable, so a single processing failure ends the
                    // loop after the 500 reply.
                    if (!IsRecoverableError(exception))
                    {
                        throw;
                    }
                }
            }
        }
        catch (Exception) when (cancellationToken.IsCancellationRequested)
        {
            // Stopping the listener ends the wait for the next request.
        }
        finally
        {
            // Runs on every exit path, including a rethrown error, so the listener stops accepting
            // once the loop ends.
            listener.Stop();
        }
    }

    private static void Reply(HttpListenerContext context, HttpStatusCode status, string message)
    {
        context.Response.StatusCode = (int)status;
        // The exception message becomes the UTF-8 body, so the caller sees why the request failed.
        byte[] body = System.Text.Encoding.UTF8.GetBytes(message);
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }

    protected abstract Task ProcessAsync(TCommand command, HttpListenerContext context);

    protected CancellationToken ShutdownToken { get; private set; }

    /// <summary>
    /// Reads the request body as the command's JSON; a malformed body throws.
    /// </summary>
    protected virtual async Task<TCommand> ParseCommandAsync(HttpListenerContext context)
    {
        return JsonUtility.FromJson<TCommand>(await ReadBodyAsync(context));
    }

    protected static async Task<string> ReadBodyAsync(HttpListenerContext context)
    {
        using StreamReader reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding);
        // Decodes with the encoding the request itself declares.
        return await reader.ReadToEndAsync();
    }

    protected virtual bool IsRecoverableError(Exception exception)
    {
        // Subclasses override this to keep serving after chosen processing errors.
        return false;
    }
}
