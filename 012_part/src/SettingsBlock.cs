/*
 * Turns a ConnectionInfo into text with Format and back with Parse.
 */
using Il2CppDummyDll;

[Token(Token = "0x200003B")]
public interface SettingsBlock
{
    [Token(Token = "0x6000106")]
    string Format(ConnectionInfo info);

	[Token(Token = "0x6000107")]
	ConnectionInfo Parse(string text);
}
