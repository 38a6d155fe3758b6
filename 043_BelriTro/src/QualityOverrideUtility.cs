/// <summary>
/// Static and internal, so it is never instantiated and is reachable only inside this assembly.
/// </summary>
internal static class QualityOverrideUtility
{
    private static void HandleOverrideRequest(OverrideRequest request)
    {
    }
}
