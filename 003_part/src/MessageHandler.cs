using System.Threading.Tasks;

/// <summary>
/// Handler awaited with the cause when a connection drops.
/// </summary>
public delegate Task MessageHandler(DisconnectCause cause);
