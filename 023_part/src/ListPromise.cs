using Il2CppDummyDll;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
[Token(Token = "0x2000010")]
public class ListPromise<T> : GenericPromise<List<T>> {
	[Token(Token = "0x600001D")]
	private void HandleRejection(string error) {
	}
}
