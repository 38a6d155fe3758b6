/// <summary>
/// Derives from PlayerDespawnOperation and keeps one readonly AssetResolver reference that only a
/// constructor can assign.
/// </summary>
internal sealed class OperationHandler : PlayerDespawnOperation
{
    private readonly AssetResolver assetResolver;
}
