using Il2CppDummyDll;

/// <summary>
/// Callback that receives each log message with its category.
/// </summary>
[Token(Token = "0x20000EF")]
public delegate void LogMessageHandler(LogCategory category, string message);
