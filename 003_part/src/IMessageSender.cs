/// <summary>
/// Sends a message identified by a numeric code and a client operation, with a variable list of
/// parameters.
/// </summary>
internal interface IMessageSender
{
	void SendMessage(ushort code, ClientOperation operation, params object[] parameters);
}
