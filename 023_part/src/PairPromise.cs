using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
[Token(Token = "0x2000003")]
public class PairPromise<T1, T2> : GenericPromise<Tuple<T1, T2>> {
	[Token(Token = "0x6000003")]
	private void HandleRejection(string error) {
	}
}
