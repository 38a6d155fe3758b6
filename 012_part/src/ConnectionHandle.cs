/*
 * Integer codes for the kind of a GameEvent, read through GameEvent.EventType. None is zero, so a
 * default-initialized value means no kind.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000038")]
public enum ConnectionHandle : int
{
    [Token(Token = "0x4000070")]
    None = 0,
    [Token(Token = "0x4000071")]
    GameStart = 1,
    [Token(Token = "0x4000072")]
    GameEnd = 2,
    [Token(Token = "0x4000073")]
    LocalPlayerEliminated = 3,
    /// <summary>
    /// The spelling is part of the member name, so Enum.Parse and ToString use it exactly as
    /// written.
    /// </summary>
    [Token(Token = "0x4000074")]
    ElminatedOtherPlayer = 4,
    [Token(Token = "0x4000075")]
    EliminatedAI = 5,
    [Token(Token = "0x4000076")]
    PickedUpTool = 6,
    [Token(Token = "0x4000077")]
    Score = 7,
    [Token(Token = "0x4000078")]
    ShieldBlock = 8,
    [Token(Token = "0x4000079")]
    ActivityLoad = 9,
    [Token(Token = "0x400007A")]
    FlagCaptured = 10,
    [Token(Token = "0x400007B")]
    FlagReturned = 11,
    [Token(Token = "0x400007C")]
    Gesture = 12,
    [Token(Token = "0x400007D")]
    PlayerJoined = 13,
}
