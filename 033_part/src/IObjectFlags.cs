/*
 * Contract exposing seven read-only boolean flags for an object, covering spawn, persistence,
 * ownership, visibility, interactivity, lock and enabled status. There are no setters or change
 * notifications here, so callers must read these properties to observe changes.
 */
using Il2CppDummyDll;

[Token(Token = "0x2000062")]
[AttributeAttribute(Name = "PPDINNBPCDB", RVA = "0x82500", Offset = "0x81900")]
public interface IObjectFlags
{
    [Token(Token = "0x170000DE")]
    bool IsSpawned { [Token(Token = "0x6000306")] get; }

    [Token(Token = "0x170000DF")]
    bool IsPersistent { [Token(Token = "0x6000307")] get; }

    [Token(Token = "0x170000E0")]
    bool IsOwned { [Token(Token = "0x6000308")] get; }

    [Token(Token = "0x170000E1")]
    bool IsVisible { [Token(Token = "0x6000309")] get; }

    [Token(Token = "0x170000E2")]
    bool IsInteractable { [Token(Token = "0x600030A")] get; }

    [Token(Token = "0x170000E3")]
    bool IsLocked { [Token(Token = "0x600030B")] get; }

    [Token(Token = "0x170000E4")]
    bool IsEnabled { [Token(Token = "0x600030C")] get; }
}
