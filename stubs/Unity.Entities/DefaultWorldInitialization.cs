// Stand-in for Unity.Entities.DefaultWorldInitialization: makes the default world with every system
// type of the loaded assemblies not marked [DisableAutoCreation], each in its group
// ([UpdateInGroup], else the simulation group), and puts the root groups into the player loop.
using System;
using System.Linq;
using System.Reflection;

namespace Unity.Entities
{
	public static class DefaultWorldInitialization
	{
		public static World Initialize(string defaultWorldName, bool editorWorld = false)
		{
			var world = new World(defaultWorldName);
			World.DefaultGameObjectInjectionWorld = world;
			world.GetOrCreateSystem<InitializationSystemGroup>();
			world.GetOrCreateSystem<SimulationSystemGroup>();
			world.GetOrCreateSystem<PresentationSystemGroup>();
			var systemTypes = from assembly in AppDomain.CurrentDomain.GetAssemblies()
				where assembly != typeof(World).Assembly && !assembly.IsDynamic
				from type in Types(assembly)
				where typeof(ComponentSystemBase).IsAssignableFrom(type) && !type.IsAbstract && !type.ContainsGenericParameters
				where type.GetCustomAttribute<DisableAutoCreationAttribute>() == null
				orderby type.FullName
				select type;
			foreach (Type type in systemTypes.ToList())
			{
				Type groupType = type.GetCustomAttribute<UpdateInGroupAttribute>()?.GroupType ?? typeof(SimulationSystemGroup);
				var group = (ComponentSystemGroup)world.GetOrCreateSystem(groupType);
				group.AddSystemToUpdateList(world.GetOrCreateSystem(type));
			}
			ScriptBehaviourUpdateOrder.AppendWorldToCurrentPlayerLoop(world);
			return world;
		}

		private static Type[] Types(Assembly assembly)
		{
			try
			{
				return assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				return e.Types.Where(t => t != null).ToArray();
			}
		}
	}
}
