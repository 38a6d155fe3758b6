namespace BelriTro.Core.Studio;

/// <summary>
/// The board that fires named events; its tokens name the kinds of input an event accepts.
/// </summary>
public static class UnityEventBoard
{
    /// <summary>
    /// An input that carries no value.
    /// </summary>
    public sealed class ActionToken
    {
    }

    public sealed class BooleanToken
    {
    }

    public sealed class FloatToken
    {
    }

    public sealed class IntToken
    {
    }
}
