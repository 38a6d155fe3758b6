/*
 * Checks that Resolve runs only the steps for versions newer than the current one, in order, and
 * stops at the first step that fails.
 */
using System.Collections.Generic;
using Xunit;

public class VersionedMapTests
{
	/// <summary>
	/// Versions run from current 1 to latest 3, one at a time, with newer meaning greater.
	/// </summary>
	private sealed class Versions : IVersionProvider<List<string>, int>
	{
		public int GetCurrent() => 1;

		public int GetLatest() => 3;

		public int GetNext(int version) => version + 1;

		public bool IsNewer(int candidate, int reference) => candidate > reference;
	}

	[Fact]
	public void ResolveRunsTheNewerStepsInOrderAndStopsAtTheFirstError()
	{
		var log = new List<string>();
		var steps = ReadOnlyVersionedMap<Versions, List<string>, int>.Empty()
			.Add(1, data => data.Add("v1"))
			.Add(2, data => data.Add("v2"))
			.Add(3, data => data.Add("v3"));
		// Starting at 1, step 1 is not newer and is skipped, so steps 2 and 3 run and version 3 is
		// reached.
		Result<int, Empty> resolved = steps.ToReadOnly().Resolve(new Versions(), log, 1);

		Assert.Equal(new[] { "v2", "v3" }, log);
		Assert.True(resolved.TryGetOk(out int reached));
		Assert.Equal(3, reached);

		var fail = new Empty();
		var failing = ReadOnlyVersionedMap<Versions, List<string>, int>.Empty()
			.Add(2, (deps, data) => Result<UnitValue, Empty>.FromError(fail))
			.Add(3, data => data.Add("after"));
		Assert.True(failing.ToReadOnly().Resolve(new Versions(), log, 1).TryGetErr(out Empty error));
		Assert.Same(fail, error);
		Assert.DoesNotContain("after", log);
	}
}
