/*
 * Contract for a connection source: readiness flags, retry and timeout intervals, and calls that
 * turn resolved authentication values into app settings and a client mode.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Photon.Realtime;

public interface IConnectionProvider
{
    bool IsReady { get; }

    bool IsEnabled { get; }

    TimeSpan RetryInterval { get; }

    TimeSpan Timeout { get; }

    Photon.Realtime.AppSettings GetAppSettings(AuthenticationValues authValues);

    ClientMode GetConnectionState(AuthenticationValues authValues);

    Task<AuthenticationValues> ResolveConnectOptionsAsync(CancellationToken cancellationToken);
}
