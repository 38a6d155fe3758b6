/// <summary>
/// Version metadata sent with a replicated payload, also a pose's placement. Only named in
/// signatures here.
/// </summary>
public struct EventMetadata
{
}
