using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
[Token(Token = "0x2000003")]
public class PairPromise<T1, T2> : GenericPromise<Tuple<T1, T2>> {
	/// <summary>
	/// Resolves with the values of all the given promises once each has resolved.
	/// </summary>
	public PairPromise(IPromise<T1> first, IPromise<T2> second) {
		new PromiseAggregator(first, second)
			.Done(() => first.Done(a => second.Done(b => Resolve(Tuple.Create(a, b)))))
			.Catch(HandleRejection);
	}
	[Token(Token = "0x6000003")]
	private void HandleRejection(string error) {
		Reject(error);
	}
}
