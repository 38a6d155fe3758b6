/// <summary>
/// What a ScopeGuard keeps in the shared buffer while its scope is open: the scope's channel.
/// </summary>
internal readonly struct LogPayload
{
	public readonly LogChannel Channel;

	public LogPayload(in LogChannel channel)
	{
		Channel = channel;
	}
}
