/*
 * Listens on the localhost /load-room/ prefix and hands each JSON-parsed LoadRoomCommand to the
 * delegate given at construction.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using BelriTro.Core.Studio.LocalTesting;

public sealed class LoadRoomHandler : DelegateCommandHandler<LoadRoomCommand>
{
    public LoadRoomHandler(Func<LoadRoomCommand, HttpListenerContext, CancellationToken, Task> handler)
        : base(handler)
    {
    }

    protected override string GetRoutePath(int port)
    {
        return "http://localhost:" + port + "/load-room/";
    }
}
