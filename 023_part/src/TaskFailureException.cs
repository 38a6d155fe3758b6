/*
 * Wraps a task's exception and builds its message on demand. Aggregate exceptions are flattened,
 * and each inner exception becomes its type name, a colon and its message, joined with semicolons.
 */
using Il2CppDummyDll;
using System;
[Token(Token = "0x2000013")]
public class TaskFailureException : Exception {
	public TaskFailureException(Exception exception) : base(null, exception) {
	}
	[Token(Token = "0x17000001")]
	public override string Message {
		[Token(Token = "0x6000025")]
		[Address(RVA = "0xA6F590", Offset = "0xA6E390", VA = "0x180A6F590", Slot = "9")]
		get {
			return BuildMessage(InnerException);
		}
	}
	[Token(Token = "0x6000026")]
	[Address(RVA = "0x18F4120", Offset = "0x18F2F20", VA = "0x1818F4120")]
	private static string BuildMessage(Exception exception) {
		// An aggregate holding InvalidOperationException "x" and TimeoutException "y" gives
		// "InvalidOperationException: x; TimeoutException: y".
		if (exception is AggregateException aggregate) {
			var messages = new System.Collections.Generic.List<string>();
			foreach (Exception inner in aggregate.Flatten().InnerExceptions) {
				messages.Add(BuildMessage(inner));
			}
			return string.Join("; ", messages);
		}
		return exception.GetType().Name + ": " + exception.Message;
	}
}
