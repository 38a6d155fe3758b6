/*
 * Tests general containers and helpers: a serializable dictionary and its lenient editable
 * variant, a time-ordered sample buffer and a value curve, tuples that sort by item, a claim graph
 * whose descendants take an owner by first claim or by nearest claimed ancestor, a keyed store, a
 * weighted picker, and a run-once action. NodeGraph supplies the hierarchy through Node.Parent and
 * records each merge in Owners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class DataStructureTests
{
	public class IdName : SerializedKeyVal<int, string>
	{
	}

	public class IdNames : SerializedDictionary<int, string, IdName>
	{
	}

	public class EditableIdNames : EditableSerializedDictionary<int, string, IdName>
	{
	}

	public class Node
	{
		public Node Parent;
	}

	/// <summary>The hierarchy comes from Node.Parent; Owners keeps what MergeClaims was told.</summary>
	public class NodeGraph : ClaimGraph<string, Node>
	{
		/// <summary>
		/// Filled only by MergeClaims, so it shows the last claimant handed over for each node.
		/// </summary>
		public readonly Dictionary<Node, string> Owners = new Dictionary<Node, string>();

		public NodeGraph(OwnerLookup lookup) : base(lookup)
		{
		}

		protected override Node GetParent(Node node)
		{
			return node.Parent;
		}

		protected override void MergeClaims(Node node, string previousClaimant, string newClaimant)
		{
			Owners[node] = newClaimant;
		}
	}

	[Fact]
	public void DictionaryRoundTripsThroughItsSerializationCallbacksAndRefusesADuplicateKey()
	{
		var names = new IdNames { { 1, "one" }, { 2, "two" } };
		// OnBeforeSerialize copies the entries to the serialized list, Clear empties only the
		// dictionary, and OnAfterDeserialize rebuilds it from that list.
		names.OnBeforeSerialize();
		names.Clear();
		names.OnAfterDeserialize();
		Assert.Equal("one", names[1]);
		Assert.Equal("two", names[2]);

		// The plain dictionary throws when the serialized list repeats key 3.
		Assert.Throws<ArgumentException>(() => JsonUtility.FromJsonOverwrite(
			"{\"serializedData\":[{\"_key\":3,\"_val\":\"a\"},{\"_key\":3,\"_val\":\"b\"}]}", names));

		// A list edited in the inspector may repeat a key: the first entry wins and the rest still load.
		var editable = new EditableIdNames();
		JsonUtility.FromJsonOverwrite("{\"serializedData\":[{\"_key\":3,\"_val\":\"a\"},{\"_key\":3,\"_val\":\"b\"},{\"_key\":4,\"_val\":\"c\"}]}", editable);
		Assert.Equal("a", editable[3]);
		Assert.Equal("c", editable[4]);
	}

	[Fact]
	public void SamplesAreFoundByTimeAndCurvesBlendTheirValues()
	{
		// Samples are accepted only for times within 0 to 10, hence the refusal at 11.
		var buffer = new TimedSampleBuffer<int>(0f, 10f);
		Assert.True(buffer.TryAddSample(5f, 50));
		Assert.True(buffer.TryAddSample(2f, 21));
		Assert.True(buffer.TryAddSample(1f, 10));
		Assert.True(buffer.TryAddSample(2f, 20));
		Assert.False(buffer.TryAddSample(11f, 0));
		// With samples at times 1, 2, 2 and 5, the answer 3 is the count of samples at or before
		// time 2.
		Assert.Equal(3, buffer.IndexAt(2f));
		Assert.Equal(new[] { 20, 21 }, buffer.GetValuesInRange(2f, 2f));

		var curve = new Vector3ValueCurve();
		JsonUtility.FromJsonOverwrite("{\"minValue\":{\"x\":0,\"y\":0,\"z\":0},\"maxValue\":{\"x\":2,\"y\":4,\"z\":8}}", curve);
		// Between 0 and (2, 4, 8), a quarter gives (0.5, 1, 2).
		Vector3 quarter = curve.EvaluateCurved(0.25f);
		Assert.Equal((0.5f, 1f, 2f), (quarter.x, quarter.y, quarter.z));
		// An input of 3 gives the maximum z, 8, not 24.
		Assert.Equal(8f, curve.EvaluateCurved(3f).z);
	}

	[Fact]
	public void TuplesOrderByTheirItemsInTurn()
	{
		var triples = new List<ComparableTriple<int, string, int>>
		{
			new ComparableTriple<int, string, int>(2, "a", 0),
			new ComparableTriple<int, string, int>(1, "b", 1),
			new ComparableTriple<int, string, int>(1, "b", 0),
			new ComparableTriple<int, string, int>(1, "a", 9)
		};
		triples.Sort();

		// Order goes by the first item, then the second, then the third.
		Assert.Equal("(1, a, 9) (1, b, 0) (1, b, 1) (2, a, 0)", string.Join(" ", triples));
		Assert.Equal(new ComparablePair<int, string>(1, "b"), new ComparablePair<int, string>(1, "b"));
	}

	[Fact]
	public void AClaimOwnsTheDescendantsByFirstClaimOrByNearestClaimedAncestor()
	{
		var root = new Node();
		var child = new Node { Parent = root };
		var leaf = new Node { Parent = child };
		var first = new NodeGraph(NodeGraph.OwnerLookup.FirstOwner);
		var closest = new NodeGraph(NodeGraph.OwnerLookup.ClosestAncestor);
		// Both lookups build the same root, child and leaf chain and see A claim root first.
		foreach (NodeGraph graph in new[] { first, closest })
		{
			graph.Connect(child, root);
			graph.Connect(leaf, child);
			graph.Claim("A", root);
			Assert.Equal("A", graph.Owners[leaf]);
			graph.Claim("B", child);
		}

		Assert.Equal("A", first.Owners[leaf]);
		// After B claims child, FirstOwner keeps A for leaf while ClosestAncestor gives leaf to B,
		// the nearer claimed ancestor.
		Assert.Equal("B", closest.Owners[leaf]);
		first.Claim("A", new Node());
		Assert.Equal("B", first.Owners[leaf]);
	}

	[Fact]
	public void KeyedStoreHandsBackByKeyAndMakesTheLowestIndexPrimary()
	{
		var store = new KeyedStore<string>();
		Assert.True(store.TryAdd("x", "first", 2));
		Assert.True(store.TryAdd("y", "second", 1));
		// The second argument is the key; "first" is taken, so even the lower index 0 is refused
		// and Primary stays "y".
		Assert.False(store.TryAdd("z", "first", 0));

		Assert.True(store.TryGet("first", out string value));
		Assert.Equal("x", value);
		Assert.Equal("y", store.Primary);
		// Reset clears both the entries and Primary.
		store.Reset();
		Assert.True(store.IsEmpty);
		Assert.Null(store.Primary);
	}

	[Fact]
	public void WeightedSetPicksOnlyItemsThatWeighSomething()
	{
		var set = new WeightedSet<string>();
		set.Add("never", 0);
		set.Add("always", 5);

		// The zero-weight item is never chosen; once the only weighted item is removed, Next
		// returns null while the zero-weight one stays in the set.
		Assert.Equal("always", set.Peek());
		Assert.Equal("always", set.Next());
		Assert.Equal("always", set.Next());
		Assert.True(set.Remove("always"));
		Assert.Null(set.Next());
		Assert.True(set.Contains("never"));
	}

	[Fact]
	public void DeferredActionRunsOnceAndReportsReachTheirSink()
	{
		int runs = 0;
		var action = new DeferredAction(() => runs++);
		action.Run();
		action.Run();
		// The second Run does nothing, and the first leaves the action disposed.
		Assert.Equal(1, runs);
		Assert.True(action.IsDisposed);

		var reported = new List<string>();
		ReportHelper.Report(reported.Add, "done");
		Assert.Equal(new[] { "done" }, reported);
	}
}
