// Stand-in for Unity.Entities.EntityQueryDesc and EntityQueryOptions: what a query asks for.
using System;

namespace Unity.Entities
{
	[Flags]
	public enum EntityQueryOptions
	{
		Default = 0,
		IncludePrefab = 1,
		IncludeDisabled = 2,
		FilterWriteGroup = 4,
		IncludeDisabledEntities = 2
	}

	public class EntityQueryDesc
	{
		public ComponentType[] All = Array.Empty<ComponentType>();
		public ComponentType[] Any = Array.Empty<ComponentType>();
		public ComponentType[] None = Array.Empty<ComponentType>();
		public EntityQueryOptions Options = EntityQueryOptions.Default;
	}
}
