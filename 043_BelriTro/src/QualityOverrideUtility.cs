/// <summary>
/// Subscribes to the quality provider's override requests at startup through
/// RuntimeInitializeOnLoadMethod. Each request sets the requested level as the current quality and
/// then applies it.
/// </summary>
internal static class QualityOverrideUtility
{
    [UnityEngine.RuntimeInitializeOnLoadMethod]
    private static void Register()
    {
        BelriTro.Core.Quality.QualityProvider.Current.OverrideRequested += HandleOverrideRequest;
    }

    /// <summary>
    /// Sets the requested tier and applies it.
    /// </summary>
    private static void HandleOverrideRequest(OverrideRequest request)
    {
        BelriTro.Core.Quality.QualityProvider provider = BelriTro.Core.Quality.QualityProvider.Current;
        // The level is set before ApplyQuality so that the apply step uses the new level.
        provider.CurrentQuality = request.Level;
        provider.ApplyQuality();
    }
}
