/// <summary>
/// Message kinds are a plain message and a message with a button, with -1 marking invalid.
/// </summary>
public enum MessageKind
{
	INVALID = -1,
	MESSAGE = 1,
	MESSAGE_WITH_BUTTON = 2,
}
