/*
 * Lists the component types of an archetype and finds the one component type that differs between
 * two archetypes. ComponentTypeEnumerator reads the archetype's type array directly and starts
 * after slot 0 unless the caller also asks for Entity. AddRemoveEnumerator compares two archetypes
 * whose type counts differ by at most one and yields at most one type. That type is flagged as
 * added when the destination has more types.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Unity.Assertions;

namespace Unity.Entities
{
    public static class EntityArchetypeExtensions
    {
        public static EntityArchetype GetInstantiateArchetype(this EntityArchetype archetype) => archetype;

        /// <summary>
        /// Enumerate all of the component types in an EntityArchetype
        /// </summary>
        /// <param name="archetype">The archetype to enumerate</param>
        /// <param name="includeEntity">Optional argument to include Entity in the enumeration (Entity is normally not included in the list).  This can be useful for debugging and in generic contexts.</param>
        /// <returns>An enumerator allowing enumeration</returns>
        public static ComponentTypeEnumerator EnumerateComponentTypes(this EntityArchetype archetype, bool includeEntity = false)
        {
            return new ComponentTypeEnumerator(archetype, includeEntity);
        }

        /// <summary>
        /// GetEnumerator returns a copy, so foreach advances the copy and the original value can be
        /// enumerated again.
        /// </summary>
        public unsafe struct ComponentTypeEnumerator
        {
            EntityArchetype archetype;
            private Int32 index;

            internal ComponentTypeEnumerator(EntityArchetype arch, bool includeEntity = false)
            {
                archetype = arch;
                // MoveNext increments index before Current reads it, so starting at 0 first yields
                // slot 1, and starting at -1 first yields slot 0, which the includeEntity option
                // treats as Entity.
                index = includeEntity ? -1 : 0;
            }

            public ComponentTypeEnumerator GetEnumerator() { return this; }
            public ComponentType Current => archetype.Archetype->Types[index].ToComponentType();

            public bool MoveNext()
            {
                ++index;
                return index < archetype.Archetype->TypesCount;
            }

            /// <summary>
            /// Count and the indexer use raw slots and always include slot 0, whatever
            /// includeEntity was set to.
            /// </summary>
            public int Count => archetype.Archetype->TypesCount;
            unsafe public ComponentType this[int i]
            {
                get { return archetype.Archetype->Types[i].ToComponentType(); }
            }
        }

        /// <summary>
        /// Compute the component types that must be added and removed to transform the source archetype into the destination archetype
        /// </summary>
        /// <param name="src">Source archetype</param>
        /// <param name="dst">Destination archetype</param>
        /// <returns>Enumerator that returns each ComponentType that must be added or removed.  bool flag is set to true if component is added</returns>
        unsafe public static AddRemoveEnumerator GetComponentDifferences(this EntityArchetype src, EntityArchetype dst)
        {
            return new AddRemoveEnumerator(src.Archetype, dst.Archetype);
        }

        public struct AddEnumerator
        {
            AddRemoveEnumerator enumerator;
        }

        public struct RemoveEnumerator
        {
            AddRemoveEnumerator enumerator;
        }

        /// <summary>
        /// Holds raw pointers into both archetypes' type arrays, so both archetypes must stay alive
        /// while the enumerator is in use.
        /// </summary>
        public struct AddRemoveEnumerator
        {
            unsafe ComponentTypeInArchetype* srcTypes;
            unsafe ComponentTypeInArchetype* dstTypes;
            Int32 srcLen;
            Int32 dstLen;
            ComponentType componentType;
            bool add;

            unsafe internal AddRemoveEnumerator(Archetype* src, Archetype* dst)
            {
                srcTypes = src->Types;
                srcLen = src->TypesCount;
                dstTypes = dst->Types;
                dstLen = dst->TypesCount;
                componentType = default;
                add = false;
            }

            public AddRemoveEnumerator GetEnumerator() { return this; }
            unsafe public (ComponentType componentType, bool add) Current => (componentType, add);

            unsafe public bool MoveNext()
            {
                // diff is positive when a type was removed, negative when one was added, and 0
                // when the counts match. A gap of more than one is logged as an error and ends the
                // enumeration.
                int diff = srcLen - dstLen;
                if (Math.Abs(diff) > 1)
                {
                    UnityEngine.Debug.LogError("srcArch and dstArch not related by 1 component AddEnumerator");
                    return false;
                }

                ComponentTypeInArchetype* types;
                int typesLen;
                // Scans the longer type list, since that is the list containing the differing
                // type. When the counts are equal the source list is scanned, so a type swapped
                // for another is reported as removed.
                if (diff >= 0)
                {
                    types = srcTypes;
                    typesLen = srcLen;
                }
                else
                {
                    types = dstTypes;
                    typesLen = dstLen;
                }

                var addDifferentComponent = (Math.Sign(diff) == -1) ? true : false;
                // Skips slot 0 and compares only types that ShouldProcessTypeIndex accepts on
                // either side. For example, with src {Entity, A, B} and dst {Entity, A}, diff is
                // 1, so the source list is scanned; B is found in src but not in dst, and (B,
                // false) is returned.
                for (int i = 1; i < typesLen; ++i)
                {
                    if (ArchetypeManager.ShouldProcessTypeIndex(types[i].TypeIndex))
                    {
                        bool typeExistsInSrc = false, typeExistsInDst = false;
                        for (int j = 1; j < srcLen; ++j)
                        {
                            if (ArchetypeManager.ShouldProcessTypeIndex(srcTypes[j].TypeIndex) && types[i].TypeIndex == srcTypes[j].TypeIndex)
                            {
                                typeExistsInSrc = true;
                            }
                        }
                        for (int j = 1; j < dstLen; ++j)
                        {
                            if (ArchetypeManager.ShouldProcessTypeIndex(dstTypes[j].TypeIndex) && types[i].TypeIndex == dstTypes[j].TypeIndex)
                            {
                                typeExistsInDst = true;
                            }
                        }
                        if (typeExistsInSrc != typeExistsInDst)
                        {
                            componentType = types[i].ToComponentType();
                            add = addDifferentComponent;
                            // Zeroing both lengths makes the next MoveNext see a diff of 0 and an
                            // empty list, so it returns false and the enumeration yields at most
                            // one result.
                            srcLen = 0;
                            dstLen = 0;
                            return true;
                        }
                    }
                }

                return false;
            }
        }
    }
}
