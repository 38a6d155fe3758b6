/*
 * Holds component types in two parts: an inline ComponentTypes32 set that fills first, and a
 * List<int> of type indices for anything past its capacity. Index reads treat both as one sequence
 * with the inline entries first, and ComponentTypes yields them in that same order. Add(in, in)
 * and Subtract build new lists and leave their inputs unchanged. Sort touches only the inline
 * part, so overflow entries keep their insertion order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Unity.Entities
{
    public struct ComponentTypeList
    {
        ComponentTypes32 types;
        /// <summary>
        /// Overflow type indices; each constructor here allocates the list, but a value made with
        /// default leaves it null.
        /// </summary>
        List<int> componentTypes;

        public int Length
        {
            get
            {
                // Counts inline entries plus overflow entries, e.g. a full inline set plus 2
                // overflow entries gives Capacity + 2.
                return this.types.Length + componentTypes.Count;
            }
        }

        /// <summary>
        /// Indices below the inline count read the inline set; the rest read the overflow list.
        /// </summary>
        public int GetTypeIndex(int index)
        {
            if (index < types.Length)
                return types.GetTypeIndex(index);

            // Past the inline types, the rest of the index counts into the overflow list.
            return componentTypes[index - types.Length];
        }

        public Type GetType(int index)
        {
            return TypeManager.GetType(GetTypeIndex(index));
        }

        public ComponentType GetComponentType(int index)
        {
            return new ComponentType(GetType(index));
        }

        public ComponentTypeList(ComponentTypeList a)
        {
            this.types = a.types;
            // The copy gets its own overflow list, so appending to the copy leaves the source's
            // list unchanged.
            this.componentTypes = new List<int>(a.componentTypes);
        }

        public ComponentTypeList(ComponentType a)
        {
            this.types = new ComponentTypes32(a);
            this.componentTypes = new List<int>(0);
        }

        public ComponentTypeList(ComponentType a, ComponentType b)
        {
            this.types = new ComponentTypes32(a, b);
            this.componentTypes = new List<int>(0);
        }

        public ComponentTypeList(ComponentType a, ComponentType b, ComponentType c)
        {
            this.types = new ComponentTypes32(a, b, c);
            this.componentTypes = new List<int>(0);
        }

        public ComponentTypeList(ComponentType a, ComponentType b, ComponentType c, ComponentType d)
        {
            this.types = new ComponentTypes32(a, b, c, d);
            this.componentTypes = new List<int>(0);
        }

        public ComponentTypeList(ComponentType a, ComponentType b, ComponentType c, ComponentType d, ComponentType e)
        {
            this.types = new ComponentTypes32(a, b, c, d, e);
            this.componentTypes = new List<int>(0);
        }

        public ComponentTypeList(params ComponentType[] componentTypes)
        {
            // Only the first Capacity types go inline; with a capacity of 4, six types would put
            // four inline and the last two in the list as type indices.
            this.types = new ComponentTypes32(componentTypes.Take(default(ComponentTypes32).Capacity));
            if (this.types.Length < componentTypes.Length)
                this.componentTypes = new List<int>(componentTypes.Skip(this.types.Length).Select(x => x.TypeIndex));
            else
                this.componentTypes = new List<int>(0);
        }

        public ComponentTypeList(IEnumerable<ComponentType> componentTypes) : this(componentTypes.ToArray()) { }

        public IEnumerable<ComponentType> ComponentTypes
        {
            get
            {
                for (int i = 0; i < this.types.Length; ++i) yield return this.types.GetComponentType(i);
                for (int i = 0; i < componentTypes.Count; ++i) yield return new ComponentType(TypeManager.GetType(componentTypes[i]));
            }
        }

        public void AddUnsorted(ComponentType componentType)
        {
            // Fills the inline set until it is full, then appends to the overflow list; neither
            // path sorts.
            if (types.Length < types.Capacity)
                types.AddUnsorted(componentType);
            else
                componentTypes.Add(componentType.TypeIndex);
        }

        public void Sort()
        {
            types.SortAndComputeMasks();
        }

        public static ComponentTypeList Add(in ComponentTypeList a, in ComponentTypeList b)
        {
            ComponentTypeList result = new ComponentTypeList(a);
            foreach (var type in b.ComponentTypes)
                result.AddUnsorted(type);
            result.Sort();
            return result;
        }

        public static ComponentTypeList Subtract(in ComponentTypeList a, in ComponentTypeList b)
        {
            // Comparison is by type index, so duplicates collapse and the result follows HashSet
            // enumeration order, not the order in a.
            var typesSet = new HashSet<int>(a.ComponentTypes.Select(x => x.TypeIndex));
            var bTypesSet = new HashSet<int>(b.ComponentTypes.Select(x => x.TypeIndex));
            typesSet.RemoveWhere(x => bTypesSet.Contains(x));
            var types = from type in typesSet select new ComponentType(TypeManager.GetType(type));
            return new ComponentTypeList(types.ToArray());
        }

        public static ComponentTypeList Add(in ComponentTypeList src, params ComponentType[] additional)
        {
            ComponentTypeList dst = new ComponentTypeList(src);
            // These overloads append straight to the overflow list even when inline space remains,
            // and they do not sort.
            dst.componentTypes.AddRange(additional.Select(x => x.TypeIndex));
            return dst;
        }

        public static ComponentTypeList Add(in ComponentTypeList src, IEnumerable<ComponentType> additional)
        {
            ComponentTypeList dst = new ComponentTypeList(src);
            dst.componentTypes.AddRange(additional.Select(x => x.TypeIndex));
            return dst;
        }

        public static ComponentTypeList operator +(ComponentTypeList a, ComponentTypeList b)
        {
            return Add(a, b);
        }

        public static ComponentTypeList operator -(ComponentTypeList a, ComponentTypeList b)
        {
            return Subtract(a, b);
        }

        public override string ToString()
        {
            // Joins each type's managed type name with a comma and space, inline types first.
            return string.Join(", ", (ComponentTypes).Select(t => t.GetManagedType().Name));
        }
    }

    public static class ComponentTypeListExtensions
    {
        /// <summary>
        /// Goes through Add(in, params), so T is added read-write and lands in the overflow list.
        /// </summary>
        public static ComponentTypeList With<T>(this ComponentTypeList src) => ComponentTypeList.Add(src, ComponentType.ReadWrite<T>());
    }
}
