/// <summary>
/// Internal contract that exposes only a read-only readiness flag.
/// </summary>
internal interface IReadyState
{
    bool IsReady { get; }
}
