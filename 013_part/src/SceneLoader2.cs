/*
 * Groups a force-load flag, a TimerHost<string>.StackTimer, a record source and a cancellation
 * token.
 */
using System.Threading;

internal struct SceneLoader2
{
    private bool forceLoad;

    private TimerHost<string>.StackTimer stackTimer;

    private IRecordSource roomManager;

    /// <summary>
    /// Left at its default value, this token never signals cancellation.
    /// </summary>
    private CancellationToken cancellationToken;
}
