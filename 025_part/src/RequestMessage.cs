/// <summary>
/// A request sent or handled by an IAsyncRequestHandler. Nothing reads its members yet.
/// </summary>
public struct RequestMessage
{
}
