/// <summary>
/// Holds a short status code and its message as readonly public fields of a session model.
/// </summary>
public class StatusResponse : SessionModelBase
{
    // Fields
    public readonly short StatusCode;
    public readonly string StatusMessage;
}
