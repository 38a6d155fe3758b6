/*
 * Exposes an archetype's component types as a span over its unmanaged array, sized by TypesCount,
 * without copying.
 */
using System;
using Unity.Collections.LowLevel.Unsafe;

namespace Unity.Entities
{
    static class ArchetypeExtensions
    {
        public static Span<ComponentTypeInArchetype> GetTypes(this ref Archetype archetype)
        {
            unsafe
            {
                return new Span<ComponentTypeInArchetype>(archetype.Types, archetype.TypesCount);
            }
        }
    }
}
