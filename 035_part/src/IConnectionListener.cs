/// <summary>
/// Declares the callbacks a connection calls when data arrives, is sent or goes up or down, plus a
/// pause scope, a send check and status text.
/// </summary>
public interface IConnectionListener {
    event System.Action<bool> ConnectionChanged;
    void OnDataReceived(object source);
    void OnDataSent(object source);
    void OnStateChanged(object source, bool state);
    System.IDisposable BeginScope();
    bool CanSend();
    void AppendDebugInfo(System.Text.StringBuilder builder);
    bool TryGetStatus(bool verbose, out string status);
}
