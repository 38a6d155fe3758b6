/*
 * Contract for a serializable game participant: status flags, a Position of two integers, event
 * handling through CanHandle and HandleEvent, and Reset. It also has four events, and every
 * handler for them receives the Challenge itself as its first argument.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000031")]
public interface Challenge : IDictionarySerializable
{
    [Token(Token = "0x1700001C")]
    bool IsEliminated
    {
        [Token(Token = "0x60000C9")]
        get;
    }

    [Token(Token = "0x1700001D")]
    bool IsComputer
    {
        [Token(Token = "0x60000CA")]
        get;
    }

    [Token(Token = "0x1700001E")]
    ChallengeRules Position
    {
        [Token(Token = "0x60000CB")]
        get;
    }

    [Token(Token = "0x1700001F")]
    bool IsReady
    {
        [Token(Token = "0x60000CC")]
        get;
        [Token(Token = "0x60000CD")]
        set;
    }

    /// <summary>
    /// Write-only, as is IsDisabled below, so callers can set these flags but cannot read them back
    /// through this interface.
    /// </summary>
    [Token(Token = "0x17000020")]
    bool IsVisible
    {
        [Token(Token = "0x60000CE")]
        set;
    }

    [Token(Token = "0x17000021")]
    bool IsDisabled
    {
        [Token(Token = "0x60000CF")]
        set;
    }

    [Token(Token = "0x60000D0")]
    void HandleEvent(GameEvent gameEvent);

    [Token(Token = "0x60000D1")]
    bool CanHandle(GameEvent gameEvent);

    [Token(Token = "0x60000D2")]
    void Reset();

    [Token(Token = "0x14000001")]
    event CompletionHandler Died;

    [Token(Token = "0x14000002")]
    event CompletionHandler Respawned;

    /// <summary>
    /// Subscribers get both the previous and the current value, so they need no stored copy to work
    /// out the change.
    /// </summary>
    [Token(Token = "0x14000003")]
    event ProgressHandler ScoreChanged;

    [Token(Token = "0x14000004")]
    event ChangeHandler GameEventRaised;
}
