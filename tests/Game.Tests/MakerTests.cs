/*
 * Tests two small command wrappers. One is a rule that gives a stored sequence to a probe and
 * returns its answer from both Evaluate and Execute. The other is an async load command that hands
 * its view to a loader and returns the loader's result.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BelriTro.Debugging;
using UnityEngine;
using Xunit;

public class MakerTests
{
	/// <summary>A probe that finds the item 3 in the sequence it is given.</summary>
	private sealed class FindsThree : IDataProbe<int>
	{
		public bool Probe(in PositionedSequence<int> sequence)
		{
			// True when the sequence holds 3, so {1, 3} passes and {1, 2} fails.
			return sequence.Items.Contains(3);
		}
	}

	private sealed class Loader : IAsyncLoader<string>
	{
		public readonly List<string> Asked = new List<string>();

		public Task<LoadResult> LoadAsync(in SequenceView<string> view, CancellationToken cancellationToken)
		{
			Asked.AddRange(view.Items);
			// The result wraps the parsed filter for "Tags". The test expects a success whose
			// Message is "Tags".
			return Task.FromResult(new LoadResult(LogFilterParser.ParseFilter("Tags")));
		}
	}

	[Fact]
	public void ARuleAsksItsReceiverAboutItsArgument()
	{
		var probe = new FindsThree();

		Assert.True(new ProbeRule<int>(probe, new PositionedSequence<int>(new[] { 1, 3 }, default, true)).Evaluate());
		Assert.False(new ProbeRule<int>(probe, new PositionedSequence<int>(new[] { 1, 2 }, default, true)).Execute());
	}

	[Fact]
	public async Task TheLoadCommandReturnsWhatItsLoaderLoads()
	{
		var loader = new Loader();
		var command = new AsyncLoadCommand<string>(loader, new SequenceView<string>(new[] { "room" }), CancellationToken.None);

		LoadResult result = await command.Execute();

		Assert.Equal(new[] { "room" }, loader.Asked);
		Assert.True(result.IsSuccess());
		Assert.Equal("Tags", result.Message);
	}
}
