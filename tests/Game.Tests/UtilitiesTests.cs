/*
 * Checks Result construction, Collect, casts and WithOk, LookupTable's add and lookup rules,
 * LinkedDictionary's eviction and ProgressReporter's span weighting.
 */
using System.Collections.Generic;
using Xunit;

public class UtilitiesTests
{
	[Fact]
	public void ErrorResultGivesItsErrorAndCollectStopsAtTheFirstError()
	{
		Assert.True(Result<int, string>.FromError("e").TryGetErr(out string err));
		Assert.Equal("e", err);

		// ResultFactory's type argument names the other side, the error type for Ok and the value
		// type for Err, so all three are Result<int, string>.
		var results = new List<Result<int, string>> { ResultFactory<string>.Ok(1), ResultFactory<int>.Err("first"), ResultFactory<int>.Err("second") };
		// Collect returns the first error, first, and never reports second.
		Assert.True(results.Collect().TryGetErr(out string first));
		Assert.Equal("first", first);
		// With every result ok, Collect gives their values in order.
		Assert.True(new[] { ResultFactory<string>.Ok(1), ResultFactory<string>.Ok(2) }.Collect().TryGetOk(out int[] all));
		Assert.Equal(new[] { 1, 2 }, all);
	}

	[Fact]
	public void CastsAndWithOkKeepTheValueAndTheError()
	{
		Result<object, string> ok = Result<object, string>.FromValue("v");
		Result<object, string> failed = Result<object, string>.FromError("e");

		Assert.Equal(Result<string, string>.FromValue("v"), ok.CastOk<string>());
		Assert.Equal(Result<long, string>.FromValue(5L), Result<int, string>.FromValue(5).ConvertOk<long>());
		Assert.Equal(Result<object, object>.FromError("e"), failed.CastErr<object>());
		// WithOk on a failed result returns it unchanged, error included.
		Assert.Equal(failed, failed.WithOk("w"));
		Assert.Equal(Result<UnitValue, string>.FromError("e"), Result<UnitValue, string>.FromError("e").WithUnitOk());
	}

	[Fact]
	public void LookupTableFindsWhatItStoredAndThrowsOnReplace()
	{
		var table = new LookupTable<string, int>();
		table.Add("a", 1);
		// A second Add of a key without replace keeps the first value, 1.
		table.Add("a", 2);
		Assert.True(table.TryGetValue("a", out int kept));
		Assert.Equal(1, kept);

		// With replace the Add throws, 1 stays in place and the table still holds one entry.
		Assert.Throws<System.Exception>(() => table.Add("a", 3, replace: true));
		Assert.True(table.TryGetValue("a", out int still));
		Assert.Equal(1, still);
		Assert.False(table.ContainsKey("b"));
		Assert.Equal(1, table.Count);

		// 1 and 1 << 32 have the same hash code, yet they are two keys.
		var wide = new LookupTable<long, string>();
		wide.Add(1L, "one");
		Assert.False(wide.ContainsKey(1L << 32));
		wide.Add(1L << 32, "big");
		Assert.True(wide.TryGetValue(1L << 32, out string big));
		Assert.Equal("big", big);
	}

	[Fact]
	public void LinkedDictionaryEvictsTheLeastRecentlyUsedWhenFull()
	{
		var cache = new LinkedDictionary<string, int>(2);
		cache.Add("a", 1);
		cache.Add("b", 2);
		// Reading a makes it the most recently used, so adding c past the capacity of 2 evicts b.
		Assert.Equal(1, cache["a"]);
		cache["c"] = 3;

		Assert.Equal(2, cache.Count);
		Assert.False(cache.ContainsKey("b"));
		Assert.True(cache.ContainsKey("a"));
		Assert.Equal(3, cache["c"]);
	}

	[Fact]
	public void TwoHalfSpansReportHalfWhenTheFirstIsDone()
	{
		using var reporter = new ProgressReporter(2);
		float reported = -1f;
		reporter.ProgressChanged += progress => reported = progress;
		ProgressTracker first = reporter.CreateTracker(new ProgressReporter.ProgressSpan(0f, 0.5f));
		reporter.CreateTracker(new ProgressReporter.ProgressSpan(0.5f, 1f));

		// Each span is half the range, so finishing only the first tracker gives 0.5 on both the
		// property and the event.
		first.Progress = 1f;

		Assert.Equal(0.5f, reporter.Progress);
		Assert.Equal(0.5f, reported);
	}
}
