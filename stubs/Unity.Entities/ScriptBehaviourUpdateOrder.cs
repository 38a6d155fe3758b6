// Stand-in for Unity.Entities.ScriptBehaviourUpdateOrder: runs a world's root groups in the player
// loop (initialization, then simulation in Update, presentation in PreLateUpdate) while the world lives.
using System;
using System.Linq;
using UnityEngine.LowLevel;

namespace Unity.Entities
{
	public static class ScriptBehaviourUpdateOrder
	{
		public static void AppendWorldToCurrentPlayerLoop(World world)
		{
			PlayerLoopSystem loop = PlayerLoop.GetCurrentPlayerLoop();
			Append<InitializationSystemGroup>(world, ref loop, typeof(UnityEngine.PlayerLoop.Initialization));
			Append<SimulationSystemGroup>(world, ref loop, typeof(UnityEngine.PlayerLoop.Update));
			Append<PresentationSystemGroup>(world, ref loop, typeof(UnityEngine.PlayerLoop.PreLateUpdate));
			PlayerLoop.SetPlayerLoop(loop);
		}

		private static void Append<T>(World world, ref PlayerLoopSystem loop, Type phase) where T : ComponentSystemGroup
		{
			T group = world.GetExistingSystem<T>();
			if (group == null)
			{
				return;
			}
			int index = Array.FindIndex(loop.subSystemList, s => s.type == phase);
			PlayerLoopSystem update = new PlayerLoopSystem
			{
				type = typeof(T),
				updateDelegate = () =>
				{
					if (world.IsCreated)
					{
						group.Update();
					}
				}
			};
			loop.subSystemList[index].subSystemList = (loop.subSystemList[index].subSystemList ?? Array.Empty<PlayerLoopSystem>()).Append(update).ToArray();
		}
	}
}
