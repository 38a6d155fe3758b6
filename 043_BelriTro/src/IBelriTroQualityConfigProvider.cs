/// <summary>
/// The game's quality provider: the current quality level and its changes.
/// </summary>
public interface IBelriTroQualityConfigProvider : IQualityProvider
{
}
