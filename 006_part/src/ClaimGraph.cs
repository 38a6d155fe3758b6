using System;
using System.Collections.Generic;
using UnityEngine.Pool;

/// <summary>
/// Claimants and nodes are reference types, so both can serve as dictionary keys by reference
/// identity and be compared against null.
/// </summary>
public abstract class ClaimGraph<TClaimant, TNode> : IDisposable where TClaimant : class where TNode : class
{
	/// <summary>
	/// Subclasses supply the hierarchy; a node's parent comes from here rather than being stored by
	/// the graph itself.
	/// </summary>
	protected abstract TNode GetParent(TNode node);

	/// <summary>
	/// Called with the node plus the old and new claimant, so a subclass can move state from one
	/// owner to the other.
	/// </summary>
	protected abstract void MergeClaims(TNode node, TClaimant previousClaimant, TClaimant newClaimant);

	/// <summary>
	/// The owner lookup is chosen once, for the graph's life.
	/// </summary>
	protected ClaimGraph(ClaimGraph<TClaimant, TNode>.OwnerLookup ownerLookup = ClaimGraph<TClaimant, TNode>.OwnerLookup.FirstOwner)
	{
		this.ownerLookup = ownerLookup;
		claimantNodes = new Dictionary<TClaimant, TNode>();
		nodeRecords = new Dictionary<TNode, ClaimGraph<TClaimant, TNode>.NodeRecord>();
		instanceCount++;
	}

	/// <summary>
	/// Links a node under a parent; the parent argument is a node of the same type. A connected node
	/// is told of its owner through MergeClaims whenever that owner changes.
	/// </summary>
	public void Connect(TNode node, TNode parent)
	{
		AssignRecord(RecordOf(node), parent);
		RefreshOwners();
	}

	/// <summary>
	/// A claimant holds one node: claiming another releases the one it held.
	/// </summary>
	public void Claim(TClaimant claimant, TNode node)
	{
		claimantNodes.TryGetValue(claimant, out TNode previous);
		if (previous == node)
		{
			return;
		}
		AddEdge(claimant, previous, node);
		RefreshOwners();
	}

	public void Dispose()
	{
		if (isDisposed)
		{
			return;
		}
		isDisposed = true;
		foreach (ClaimGraph<TClaimant, TNode>.NodeRecord record in new List<ClaimGraph<TClaimant, TNode>.NodeRecord>(nodeRecords.Values))
		{
			RemoveRecord(record);
		}
		claimantNodes.Clear();
		instanceCount--;
	}

	/// <summary>
	/// Moves the claimant's claim from one node (null when it held none) to another.
	/// </summary>
	private void AddEdge(TClaimant claimant, TNode from, TNode node)
	{
		if (from != null)
		{
			ReleaseClaim(claimant, from, null);
		}
		claimantNodes[claimant] = node;
		PropagateClaim(claimant, node, null);
	}

	/// <summary>
	/// Counts the claims made so far, so that a new claim ranks after every earlier one.
	/// </summary>
	private int GetClaimCount()
	{
		return claimCount++;
	}

	/// <summary>
	/// Depth defaults to zero so outside callers start at the top; recursive calls can pass a
	/// larger value.
	/// </summary>
	private void PropagateClaim(TClaimant claimant, TNode start, TNode end, int depth = 0)
	{
		AttachEntry(new ClaimGraph<TClaimant, TNode>.ClaimEntry(GetClaimCount(), claimant), RecordOf(start));
	}

	/// <summary>
	/// Keeps a record's claims in rank order, earliest first.
	/// </summary>
	private void AttachEntry(ClaimGraph<TClaimant, TNode>.ClaimEntry entry, ClaimGraph<TClaimant, TNode>.NodeRecord record)
	{
		record.Claims ??= entryListPool.Get();
		int index = record.Claims.FindIndex(other => entry.IsBefore(other));
		record.Claims.Insert(index < 0 ? record.Claims.Count : index, entry);
	}

	/// <summary>
	/// Takes the same start, end and depth shape as PropagateClaim, so a release can cover the same
	/// span a claim covered.
	/// </summary>
	private void ReleaseClaim(TClaimant claimant, TNode start, TNode end, int depth = 0)
	{
		RemoveEntry(new ClaimGraph<TClaimant, TNode>.ClaimEntry(0, claimant), start);
	}

	private void RemoveEntry(ClaimGraph<TClaimant, TNode>.ClaimEntry entry, TNode node)
	{
		if (nodeRecords.TryGetValue(node, out ClaimGraph<TClaimant, TNode>.NodeRecord record))
		{
			DetachEntry(entry, record);
		}
	}

	/// <summary>
	/// Drops the entry's claimant from the record; an emptied list goes back to the pool.
	/// </summary>
	private void DetachEntry(ClaimGraph<TClaimant, TNode>.ClaimEntry entry, ClaimGraph<TClaimant, TNode>.NodeRecord record)
	{
		if (record.Claims == null)
		{
			return;
		}
		record.Claims.RemoveAll(other => other.Claimant == entry.Claimant);
		if (record.Claims.Count == 0)
		{
			entryListPool.Release(record.Claims);
			record.Claims = null;
		}
	}

	/// <summary>
	/// The pool is left alone unless returnToPool is passed as true.
	/// </summary>
	private void ResetRecord(ClaimGraph<TClaimant, TNode>.NodeRecord record, bool returnToPool = false)
	{
		if (record.Claims != null)
		{
			entryListPool.Release(record.Claims);
		}
		record.Node = null;
		record.Ancestor = null;
		record.Claim = default(ClaimGraph<TClaimant, TNode>.ClaimEntry);
		record.Claims = null;
		if (returnToPool)
		{
			nodeRecordPool.Release(record);
		}
	}

	/// <summary>
	/// Links the record under parent, then gives it the owner the lookup finds, telling MergeClaims
	/// when that owner changed.
	/// </summary>
	private void AssignRecord(ClaimGraph<TClaimant, TNode>.NodeRecord record, TNode parent)
	{
		record.Ancestor = parent;
		ClaimGraph<TClaimant, TNode>.NodeRecord owner = LookupRecord(record.Node, null);
		ClaimGraph<TClaimant, TNode>.ClaimEntry claim = owner != null ? owner.Claims[0] : default(ClaimGraph<TClaimant, TNode>.ClaimEntry);
		TClaimant previous = record.Claim.Claimant;
		record.Claim = claim;
		if (previous != claim.Claimant)
		{
			MergeClaims(record.Node, previous, claim.Claimant);
		}
	}

	/// <summary>
	/// Walks from start up through the parents: the one a node was connected under, else GetParent.
	/// The end node is left out unless inclusive is true.
	/// </summary>
	private IEnumerable<TNode> EnumeratePath(TNode start, TNode end, bool inclusive = false)
	{
		TNode node = start;
		while (node != null)
		{
			if (node == end)
			{
				if (inclusive)
				{
					yield return node;
				}
				yield break;
			}
			yield return node;
			node = nodeRecords.TryGetValue(node, out ClaimGraph<TClaimant, TNode>.NodeRecord record) && record.Ancestor != null ? record.Ancestor : GetParent(node);
		}
	}

	/// <summary>
	/// The record whose claim owns node, searched from node up to ancestor: the earliest claim on
	/// the way (FirstOwner) or the nearest claimed node (ClosestAncestor).
	/// </summary>
	private ClaimGraph<TClaimant, TNode>.NodeRecord LookupRecord(TNode node, TNode ancestor)
	{
		if (ownerLookup == ClaimGraph<TClaimant, TNode>.OwnerLookup.ClosestAncestor)
		{
			return FindRecord(node, ancestor);
		}
		ClaimGraph<TClaimant, TNode>.NodeRecord best = null;
		foreach (TNode step in EnumeratePath(node, ancestor, true))
		{
			if (nodeRecords.TryGetValue(step, out ClaimGraph<TClaimant, TNode>.NodeRecord record) && record.Claims != null
				&& (best == null || record.Claims[0].IsBefore(best.Claims[0])))
			{
				best = record;
			}
		}
		return best;
	}

	/// <summary>
	/// The nearest record holding a claim, from node up to ancestor.
	/// </summary>
	private ClaimGraph<TClaimant, TNode>.NodeRecord FindRecord(TNode node, TNode ancestor)
	{
		foreach (TNode step in EnumeratePath(node, ancestor, true))
		{
			if (nodeRecords.TryGetValue(step, out ClaimGraph<TClaimant, TNode>.NodeRecord record) && record.Claims != null)
			{
				return record;
			}
		}
		return null;
	}

	private void RemoveRecord(ClaimGraph<TClaimant, TNode>.NodeRecord record)
	{
		nodeRecords.Remove(record.Node);
		ResetRecord(record, true);
	}

	private ClaimGraph<TClaimant, TNode>.NodeRecord RecordOf(TNode node)
	{
		if (!nodeRecords.TryGetValue(node, out ClaimGraph<TClaimant, TNode>.NodeRecord record))
		{
			record = nodeRecordPool.Get();
			record.Node = node;
			nodeRecords.Add(node, record);
		}
		return record;
	}

	private void RefreshOwners()
	{
		foreach (ClaimGraph<TClaimant, TNode>.NodeRecord record in new List<ClaimGraph<TClaimant, TNode>.NodeRecord>(nodeRecords.Values))
		{
			AssignRecord(record, record.Ancestor);
		}
	}

	static ClaimGraph()
	{
		nodeRecordPool = new ObjectPool<ClaimGraph<TClaimant, TNode>.NodeRecord>(() => new ClaimGraph<TClaimant, TNode>.NodeRecord());
		entryListPool = new ObjectPool<List<ClaimGraph<TClaimant, TNode>.ClaimEntry>>(() => new List<ClaimGraph<TClaimant, TNode>.ClaimEntry>(), null, list => list.Clear());
	}

	/// <summary>
	/// Static, so one pool is shared by every graph with the same type arguments.
	/// </summary>
	private static readonly ObjectPool<ClaimGraph<TClaimant, TNode>.NodeRecord> nodeRecordPool;

	private static readonly ObjectPool<List<ClaimGraph<TClaimant, TNode>.ClaimEntry>> entryListPool;

	private static int instanceCount;

	/// <summary>
	/// Holds one node per claimant, since dictionary keys are unique.
	/// </summary>
	internal readonly Dictionary<TClaimant, TNode> claimantNodes;

	internal readonly Dictionary<TNode, ClaimGraph<TClaimant, TNode>.NodeRecord> nodeRecords;

	private ClaimGraph<TClaimant, TNode>.OwnerLookup ownerLookup;

	private bool isDisposed;

	private int claimCount;

	/// <summary>
	/// Entries are ordered by the CompareTo contract; Rank is the field available to order them.
	/// </summary>
	internal struct ClaimEntry : IComparable<ClaimGraph<TClaimant, TNode>.ClaimEntry>
	{
		public ClaimEntry(int rank, TClaimant claimant)
		{
			Rank = rank;
			Claimant = claimant;
		}

		/// <summary>
		/// The entry is passed by readonly reference, which avoids copying the struct.
		/// </summary>
		public bool IsBefore(in ClaimGraph<TClaimant, TNode>.ClaimEntry other)
		{
			return Rank < other.Rank;
		}

		public bool IsAfter(in ClaimGraph<TClaimant, TNode>.ClaimEntry other)
		{
			return Rank > other.Rank;
		}

		public int CompareTo(ClaimGraph<TClaimant, TNode>.ClaimEntry other)
		{
			return Rank.CompareTo(other.Rank);
		}

		public override string ToString()
		{
			return $"{Claimant} (rank {Rank})";
		}

		public int Rank;

		public TClaimant Claimant;
	}

	internal class NodeRecord
	{
		public TNode Node;

		public TNode Ancestor;

		/// <summary>
		/// Holds a single claim next to the Claims list; a record can carry both.
		/// </summary>
		public ClaimGraph<TClaimant, TNode>.ClaimEntry Claim;

		public List<ClaimGraph<TClaimant, TNode>.ClaimEntry> Claims;
	}

	/// <summary>
	/// Chooses how an owner is resolved: the first claimant, or the claimant of the nearest
	/// ancestor.
	/// </summary>
	public enum OwnerLookup
	{
		FirstOwner,
		ClosestAncestor
	}
}
