namespace BelriTro.Core.Imposters;

/// <summary>
/// Where the object an imposter is rendered from comes from.
/// </summary>
public enum ImposterSource
{
    PreMade
}
