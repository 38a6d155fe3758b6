using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
[Token(Token = "0x2000006")]
public class TriplePromise<T1, T2, T3> : GenericPromise<Tuple<T1, T2, T3>> {
	/// <summary>
	/// Resolves with the values of all the given promises once each has resolved.
	/// </summary>
	public TriplePromise(IPromise<T1> first, IPromise<T2> second, IPromise<T3> third) {
		new PromiseAggregator(first, second, third)
			.Done(() => first.Done(a => second.Done(b => third.Done(c => Resolve(Tuple.Create(a, b, c))))))
			.Catch(HandleRejection);
	}
	[Token(Token = "0x6000009")]
	private void HandleRejection(string error) {
		Reject(error);
	}
}
