using System;
using System.Collections.Generic;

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
	/// Links a node under a parent; the parent argument is a node of the same type.
	/// </summary>
	public void Connect(TNode node, TNode parent)
	{
	}

	public void Claim(TClaimant claimant, TNode node)
	{
	}

	public void Dispose()
	{
	}

	private void AddEdge(TClaimant claimant, TNode from, TNode node)
	{
	}

	private int GetClaimCount()
	{
		return 0;
	}

	/// <summary>
	/// Depth defaults to zero so outside callers start at the top; recursive calls can pass a
	/// larger value.
	/// </summary>
	private void PropagateClaim(TClaimant claimant, TNode start, TNode end, int depth = 0)
	{
	}

	private void AttachEntry(ClaimGraph<TClaimant, TNode>.ClaimEntry entry, ClaimGraph<TClaimant, TNode>.NodeRecord record)
	{
	}

	/// <summary>
	/// Takes the same start, end and depth shape as PropagateClaim, so a release can cover the same
	/// span a claim covered.
	/// </summary>
	private void ReleaseClaim(TClaimant claimant, TNode start, TNode end, int depth = 0)
	{
	}

	private void RemoveEntry(ClaimGraph<TClaimant, TNode>.ClaimEntry entry, TNode node)
	{
	}

	private void DetachEntry(ClaimGraph<TClaimant, TNode>.ClaimEntry entry, ClaimGraph<TClaimant, TNode>.NodeRecord record)
	{
	}

	/// <summary>
	/// The pool is left alone unless returnToPool is passed as true.
	/// </summary>
	private void ResetRecord(ClaimGraph<TClaimant, TNode>.NodeRecord record, bool returnToPool = false)
	{
	}

	private void AssignRecord(ClaimGraph<TClaimant, TNode>.NodeRecord record, TNode parent)
	{
	}

	/// <summary>
	/// The end node is left out unless inclusive is true.
	/// </summary>
	private IEnumerable<TNode> EnumeratePath(TNode start, TNode end, bool inclusive = false)
	{
		return null;
	}

	private ClaimGraph<TClaimant, TNode>.NodeRecord LookupRecord(TNode node, TNode ancestor)
	{
		return null;
	}

	private ClaimGraph<TClaimant, TNode>.NodeRecord FindRecord(TNode node, TNode ancestor)
	{
		return null;
	}

	private void RemoveRecord(ClaimGraph<TClaimant, TNode>.NodeRecord record)
	{
	}

	static ClaimGraph()
	{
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
			return false;
		}

		public bool IsAfter(in ClaimGraph<TClaimant, TNode>.ClaimEntry other)
		{
			return false;
		}

		public int CompareTo(ClaimGraph<TClaimant, TNode>.ClaimEntry other)
		{
			return 0;
		}

		public override string ToString()
		{
			return null;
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
