using Il2CppDummyDll;
using System;
using System.Runtime.CompilerServices;
[Token(Token = "0x200000A")]
public class QuintPromise<T1, T2, T3, T4, T5> : GenericPromise<Tuple<T1, T2, T3, T4, T5>> {
	/// <summary>
	/// Resolves with the values of all the given promises once each has resolved.
	/// </summary>
	public QuintPromise(IPromise<T1> first, IPromise<T2> second, IPromise<T3> third, IPromise<T4> fourth, IPromise<T5> fifth) {
		new PromiseAggregator(first, second, third, fourth, fifth)
			.Done(() => first.Done(a => second.Done(b => third.Done(c => fourth.Done(d => fifth.Done(e => Resolve(Tuple.Create(a, b, c, d, e))))))))
			.Catch(HandleRejection);
	}
	[Token(Token = "0x6000011")]
	private void HandleRejection(string error) {
		Reject(error);
	}
}
