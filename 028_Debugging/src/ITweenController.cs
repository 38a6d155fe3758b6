/*
 * Contract that exposes a sink-handler State, records an event from a time, two strings and five
 * integers, and starts a timed tween that feeds floats to onUpdate and returns an IDisposable.
 */
using System;
using Il2CppDummyDll;

[Token(Token = "0x200002F")]
public interface ITweenController {
	[Token(Token = "0x17000011")]
	EventSinks.ISinkHandler State {
		[Token(Token = "0x6000158")]
		get;
	}

	[Token(Token = "0x6000156")]
	void RecordEvent(float time, int first, int second, int third, string name, string detail, int fourth, int fifth);

	[Token(Token = "0x6000157")]
	IDisposable StartTween(float duration, Action<float> onUpdate);
}
