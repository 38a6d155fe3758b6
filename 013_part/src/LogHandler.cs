using Il2CppDummyDll;

/// <summary>
/// Callback that receives each log message with its DiagnosticHost category.
/// </summary>
[Token(Token = "0x20000EF")]
public delegate void LogHandler(DiagnosticHost.LogCategory category, string message);
