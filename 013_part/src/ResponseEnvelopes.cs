/// <summary>
/// The responses of a room scope. Only named in signatures here.
/// </summary>
public class ResponseEnvelopes
{
}
