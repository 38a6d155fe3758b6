/*
 * Builds EntityQueryDesc values fluently: each With method returns a new descriptor with
 * components appended to one list or an option flag ORed in, leaving the input's fields as they
 * were. Generic overloads turn type arguments into ComponentType arrays via ExpandRW or ExpandRO,
 * then go through the array overloads and Combine. The finished descriptor becomes a query through
 * a SystemBase or an EntityManager.
 */
using System;

namespace Unity.Entities
{
    public static class EntityQueryDescExtensions
    {
        /// <summary>
        /// Goes through the system's internal query path rather than the EntityManager one.
        /// </summary>
        public static EntityQuery ToEntityQuery(this EntityQueryDesc desc, SystemBase system) =>
            system.GetEntityQueryInternal(desc);

        /// <summary>
        /// Creates the query directly on the given EntityManager.
        /// </summary>
        public static EntityQuery ToEntityQuery(this EntityQueryDesc desc, EntityManager entityManager) =>
            entityManager.CreateEntityQuery(desc);

        /// <summary>
        /// Only All gets a fresh array; Any and None are the same array objects as in desc, so
        /// writing into them changes both descriptors, while Clone gives independent arrays.
        /// </summary>
        public static EntityQueryDesc WithAll(this EntityQueryDesc desc, params ComponentType[] components) =>
            new EntityQueryDesc
            {
                All = Combine(desc.All, components),
                Any = desc.Any,
                None = desc.None,
                Options = desc.Options
            };

        public static EntityQueryDesc WithNone(this EntityQueryDesc desc, params ComponentType[] components) =>
            new EntityQueryDesc
            {
                All = desc.All,
                Any = desc.Any,
                None = Combine(desc.None, components),
                Options = desc.Options
            };

        /// <summary>
        /// Appends to Any, keeping All and None as shared references, as WithAll does for its
        /// untouched lists.
        /// </summary>
        public static EntityQueryDesc WithAny(this EntityQueryDesc desc, params ComponentType[] components) =>
            new EntityQueryDesc
            {
                All = desc.All,
                Any = Combine(desc.Any, components),
                None = desc.None,
                Options = desc.Options
            };

        /// <summary>
        /// ORing the flag makes repeated calls harmless; the same holds for WithPrefab and
        /// WithFilterWriteGroup.
        /// </summary>
        public static EntityQueryDesc WithDisabled(this EntityQueryDesc desc) =>
            new EntityQueryDesc
            {
                All = desc.All,
                Any = desc.Any,
                None = desc.None,
                Options = desc.Options | EntityQueryOptions.IncludeDisabled
            };

        public static EntityQueryDesc WithPrefab(this EntityQueryDesc desc) =>
            new EntityQueryDesc
            {
                All = desc.All,
                Any = desc.Any,
                None = desc.None,
                Options = desc.Options | EntityQueryOptions.IncludePrefab
            };

        public static EntityQueryDesc WithFilterWriteGroup(this EntityQueryDesc desc) =>
            new EntityQueryDesc
            {
                All = desc.All,
                Any = desc.Any,
                None = desc.None,
                Options = desc.Options | EntityQueryOptions.FilterWriteGroup
            };
        

        /// <summary>
        /// Copies every list into new arrays of the same length, so later edits to the clone's
        /// arrays leave desc untouched.
        /// </summary>
        public static EntityQueryDesc Clone(this EntityQueryDesc desc)
        {
            var result = new EntityQueryDesc

            {
                All = new ComponentType[desc.All.Length],
                Any = new ComponentType[desc.Any.Length],
                None = new ComponentType[desc.None.Length],
                Options = desc.Options
            };
            Array.Copy(desc.All, result.All, desc.All.Length);
            Array.Copy(desc.Any, result.Any, desc.Any.Length);
            Array.Copy(desc.None, result.None, desc.None.Length);
            return result;
        }
        /// <summary>
        /// Adds T as read-write to All when include is true; otherwise returns desc itself, not a
        /// copy.
        /// </summary>
        public static EntityQueryDesc With<T>(this EntityQueryDesc desc, bool include) => include
            ? desc.WithAll<T>()
            : desc;

        /// <summary>
        /// Type arguments become read-write component types in the order given.
        /// </summary>
        public static EntityQueryDesc WithAll<T1>(this EntityQueryDesc desc) => desc.WithAll(ExpandRW<T1>());
        public static EntityQueryDesc WithAll<T1, T2>(this EntityQueryDesc desc) => desc.WithAll(ExpandRW<T1, T2>());
        public static EntityQueryDesc WithAll<T1, T2, T3>(this EntityQueryDesc desc) => desc.WithAll(ExpandRW<T1, T2, T3>());
        public static EntityQueryDesc WithAll<T1, T2, T3, T4>(this EntityQueryDesc desc) => desc.WithAll(ExpandRW<T1, T2, T3, T4>());

        public static EntityQueryDesc WithAny<T1, T2>(this EntityQueryDesc desc) => desc.WithAny(ExpandRW<T1, T2>());


        public static EntityQueryDesc WithNone<T1>(this EntityQueryDesc desc) => desc.WithNone(ExpandRW<T1>());
        public static EntityQueryDesc WithNone<T1, T2>(this EntityQueryDesc desc) => desc.WithNone(ExpandRW<T1, T2>());

        /// <summary>
        /// Same as WithAll but marks the types read-only.
        /// </summary>
        public static EntityQueryDesc WithAllRO<T1>(this EntityQueryDesc desc) => desc.WithAll(ExpandRO<T1>());
        public static EntityQueryDesc WithAllRO<T1, T2, T3>(this EntityQueryDesc desc) => desc.WithAll(ExpandRO<T1, T2, T3>());

        /// <summary>
        /// Each helper allocates a new array per call with one ComponentType per type argument.
        /// </summary>
        static ComponentType[] ExpandRW<T1>() => new[] { ComponentType.ReadWrite<T1>() };
        static ComponentType[] ExpandRW<T1, T2>() => new[] {ComponentType.ReadWrite<T1>(), ComponentType.ReadWrite<T2>()};
        static ComponentType[] ExpandRW<T1, T2, T3>() => new[] {ComponentType.ReadWrite<T1>(), ComponentType.ReadWrite<T2>(), ComponentType.ReadWrite<T3>()};
        static ComponentType[] ExpandRW<T1, T2, T3, T4>() => new[] {ComponentType.ReadWrite<T1>(), ComponentType.ReadWrite<T2>(), ComponentType.ReadWrite<T3>(), ComponentType.ReadWrite<T4>()};

        static ComponentType[] ExpandRO<T1>() => new[] { ComponentType.ReadOnly<T1>() };
        static ComponentType[] ExpandRO<T1, T2>() => new[] { ComponentType.ReadOnly<T1>(), ComponentType.ReadOnly<T2>() };
        static ComponentType[] ExpandRO<T1, T2, T3>() => new[] { ComponentType.ReadOnly<T1>(), ComponentType.ReadOnly<T2>(), ComponentType.ReadOnly<T3>() };
        /// <summary>
        /// Concatenates with a's elements first, then b's, without removing duplicates; e.g.
        /// lengths 2 and 3 give a new array of 5 with b starting at index 2.
        /// </summary>
        static ComponentType[] Combine(ComponentType[] a, ComponentType[] b)
        {
            var c = new ComponentType[a.Length + b.Length];
            Array.Copy(a, 0, c, 0, a.Length);
            Array.Copy(b, 0, c, a.Length, b.Length);
            return c;
        }
    }
}
