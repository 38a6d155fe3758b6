using Il2CppDummyDll;

/// <summary>
/// Callback reporting a success flag and a message; IPlatformClient.StatusChanged uses it.
/// </summary>
[Token(Token = "0x2000005")]
public delegate void StatusUpdateHandler(bool success, string message);
