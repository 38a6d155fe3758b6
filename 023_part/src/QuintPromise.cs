using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
[Token(Token = "0x200000A")]
public class QuintPromise<T1, T2, T3, T4, T5> : GenericPromise<Tuple<T1, T2, T3, T4, T5>> {
	[Token(Token = "0x6000011")]
	private void HandleRejection(string error) {
	}
}
