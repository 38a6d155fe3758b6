/// <summary>
/// Takes message strings through Log, with a separate Flush call.
/// </summary>
internal interface IMessageReceiver
{
	void Log(string message);

	void Flush();
}
