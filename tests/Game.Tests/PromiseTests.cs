/*
 * Tests the promise types: Done and Catch callbacks, chaining with Then, Select and Recover,
 * combining with PairPromise and ListPromise, awaiting, converting to tasks under cancellation,
 * and converting a faulted Task. Promises are settled by hand with Resolve or Reject, and the
 * Resolved helper returns a GenericPromise that is already resolved.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

public class PromiseTests
{
	[Fact]
	public void DoneGetsTheValueOnceAndCatchGetsTheRejectionText()
	{
		var resolved = new GenericPromise<int>();
		var values = new List<int>();
		resolved.Done(v => values.Add(v));
		resolved.Resolve(5);
		// A Done added after Resolve still runs with the value, so values ends as 5, 5.
		resolved.Done(v => values.Add(v));

		var rejected = new GenericPromise<int>();
		string error = null;
		rejected.Catch(e => error = e);
		rejected.Reject("broken");

		Assert.Equal(new[] { 5, 5 }, values);
		Assert.True(resolved.IsFulfilled);
		Assert.Equal("broken", error);
		// Once rejected, a promise throws InvalidOperationException on Resolve.
		Assert.Throws<InvalidOperationException>(() => rejected.Resolve(1));
	}

	[Fact]
	public void ThenSelectAndRecoverCarryTheOutcomeDownTheChain()
	{
		var source = new GenericPromise<int>();
		int selected = 0;
		// Then doubles 5 to 10 and Select adds 1, giving 11.
		source.Then(v => Resolved(v * 2)).Select(v => v + 1).Done(v => selected = v);
		source.Resolve(5);

		var failing = new Promise();
		string recovered = null;
		// Rejecting the source skips Then; Recover maps the error x to the text recovered: x, and
		// Catch still receives it, so the chain stays rejected with the new text.
		failing.Then(() => Resolved(1)).Recover(e => "recovered: " + e).Catch(e => recovered = e);
		failing.Reject("x");

		Assert.Equal(11, selected);
		Assert.Equal("recovered: x", recovered);
	}

	[Fact]
	public void CombinedPromisesResolveTogetherAndRejectWithTheFirstError()
	{
		var pair = new PairPromise<int, string>(Resolved(1), Resolved("a"));
		Tuple<int, string> both = null;
		pair.Done(t => both = t);

		var pending = new GenericPromise<int>();
		var failed = new GenericPromise<int>();
		var list = new ListPromise<int>(new[] { pending, failed });
		string error = null;
		list.Catch(e => error = e);
		// The list is rejected with the first error even though the other promise resolves
		// afterwards.
		failed.Reject("no");
		pending.Resolve(2);

		Assert.Equal(Tuple.Create(1, "a"), both);
		Assert.True(list.IsRejected);
		Assert.Equal("no", error);
		// An aggregator with nothing added is already fulfilled.
		Assert.True(new PromiseAggregator().IsFulfilled);
	}

	[Fact]
	public async Task AwaitingAPromiseGivesItsValueAndARejectionThrows()
	{
		Assert.Equal(7, await Resolved(7));

		var rejected = new GenericPromise<int>();
		rejected.Reject("bad");
		// Awaiting a rejected promise throws RejectionException carrying the rejection text.
		RejectionException thrown = await Assert.ThrowsAsync<RejectionException>(async () => await rejected);
		Assert.Equal("bad", thrown.ErrorText);
	}

	[Fact]
	public async Task CancellationEndsTheTaskAsItsBehaviourSays()
	{
		using var cancelled = new CancellationTokenSource();
		cancelled.Cancel();

		// With the token already cancelled, CompleteTaskWithResultFalse completes with false; the
		// default behaviour throws some OperationCanceledException, which ThrowsAnyAsync allows to
		// be a subclass, while ThrowException throws exactly that type.
		bool result = await new Promise().ToTaskWithCancellation(cancelled.Token, TaskExtensions.CancellationBehavior.CompleteTaskWithResultFalse);
		await Assert.ThrowsAnyAsync<OperationCanceledException>(() => new Promise().ToTaskWithCancellation(cancelled.Token));
		await Assert.ThrowsAsync<OperationCanceledException>(() => new Promise().ToTaskWithCancellation(cancelled.Token, TaskExtensions.CancellationBehavior.ThrowException));

		Assert.False(result);
	}

	[Fact]
	public void AFaultedTaskRejectsWithItsExceptionText()
	{
		string error = null;
		// The rejection text is the exception's type name, a colon, a space and its message.
		Task.FromException(new InvalidOperationException("lost")).ToPromise().Catch(e => error = e);

		Assert.Equal("InvalidOperationException: lost", error);
	}

	private static GenericPromise<T> Resolved<T>(T value)
	{
		var promise = new GenericPromise<T>();
		promise.Resolve(value);
		return promise;
	}
}
