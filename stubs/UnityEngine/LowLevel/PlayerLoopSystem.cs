// Stand-in for UnityEngine.LowLevel.PlayerLoopSystem: one node of the engine's frame loop.
using System;

namespace UnityEngine.LowLevel
{
	public struct PlayerLoopSystem
	{
		public delegate void UpdateFunction();

		/// <summary>Names the node; the engine's own steps are told apart by it.</summary>
		public Type type;

		public PlayerLoopSystem[] subSystemList;

		/// <summary>Called when the loop reaches this node, before its sub-systems.</summary>
		public UpdateFunction updateDelegate;
	}
}
