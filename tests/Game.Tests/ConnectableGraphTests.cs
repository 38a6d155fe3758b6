/*
 * Exercises a connectable subgraph: nodes are attached to it or connected to one another, a node
 * may have only one parent, and parent lookup and descendant collection follow those links. Listed
 * and Graph are minimal holders of the graph interfaces, used to hand Deserialize a node list that
 * names one node twice.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ConnectableGraphTests
{
	private sealed class Listed : IConnectableNodeData
	{
		public Connectable Node { get; set; }

		public Anchor Connection { get; set; }
	}

	private sealed class Graph : IConnectableGraph
	{
		public IReadOnlyList<IConnectableNodeData> Nodes { get; set; }
	}

	/// <summary>
	/// Each node is a fresh GameObject carrying a Connectable component.
	/// </summary>
	private static Connectable Node(string name)
	{
		return new GameObject(name).AddComponent<Connectable>();
	}

	[Fact]
	public void ASubgraphConnectsNodesAndRefusesANodeAttachedTwice()
	{
		EngineHost.Boot(typeof(Program).Assembly);
		Connectable root = Node("root");
		Connectable arm = Node("arm");
		Connectable hand = Node("hand");
		var subgraph = new ConnectableSubgraph();

		Assert.True(subgraph.TryAttachNode(root, 0, 0, default, default));
		Assert.True(subgraph.TryAttachNode(arm, 0, 1, default, default));
		Assert.True(subgraph.TryConnectNodes(arm, 2, hand, 0, default, default));
		// Fails because hand already has arm as its parent.
		Assert.False(subgraph.TryConnectNodes(root, 3, hand, 0, default, default));

		Assert.Equal(arm, subgraph.GetParent(hand));
		var descendants = new HashSet<Connectable>();
		subgraph.CollectDescendants(root, descendants);
		// Root itself is not collected, only arm and hand, which are reached through it.
		Assert.Equal(new HashSet<Connectable> { arm, hand }, descendants);

		var twice = new Graph
		{
			Nodes = new IConnectableNodeData[]
			{
				new Listed { Node = root },
				new Listed { Node = hand, Connection = new Anchor(root, 0, 0, default, default) },
				new Listed { Node = hand, Connection = new Anchor(root, 1, 0, default, default) },
			}
		};
		var copy = new ConnectableSubgraph();
		// hand appears under two different anchors, which Deserialize rejects with the corrupt
		// message.
		var error = Assert.Throws<InvalidOperationException>(() => copy.Deserialize(twice));
		Assert.Equal(SubgraphMessages.CorruptMessage, error.Message);
		// The instance that just threw is reused, and a subgraph can itself serve as the source.
		copy.Deserialize(subgraph);
		Assert.Equal(subgraph.GetAllNodes(), copy.GetAllNodes());
	}
}
