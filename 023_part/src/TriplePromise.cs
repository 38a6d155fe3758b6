using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
[Token(Token = "0x2000006")]
public class TriplePromise<T1, T2, T3> : GenericPromise<Tuple<T1, T2, T3>> {
	[Token(Token = "0x6000009")]
	private void HandleRejection(string error) {
	}
}
