/*
 * Holds a small fixed-capacity set of component type indices kept in ascending order, with bit
 * masks that flag which positions are buffers, system-state, shared or zero-sized in chunk.
 * Constructors add types unsorted, then SortAndComputeMasks orders the indices and rebuilds the
 * masks, so bit i of each mask describes the type at sorted position i. Callers using AddUnsorted
 * directly must call SortAndComputeMasks afterwards to restore that pairing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Unity.Assertions;
using Unity.Collections;

namespace Unity.Entities
{
    public struct ComponentTypes32
    {
        /// <summary>
        /// Type indices, ascending once SortAndComputeMasks has run; the list's fixed capacity
        /// bounds how many types the set can hold.
        /// </summary>
        FixedList128Bytes<int> m_sorted;
        public Masks m_masks;

        /// <summary>
        /// One bit per sorted position; a bit is set when the type at that position has the
        /// property the mask names.
        /// </summary>
        public struct Masks
        {
            public uint m_BufferMask;
            public uint m_SystemStateComponentMask;
            public uint m_SharedComponentMask;
            public uint m_ZeroSizedMask;
        }

        /// <summary>
        /// ORs bits into the existing masks without clearing them first, so it relies on each
        /// constructor resetting m_masks before the call.
        /// </summary>
        void ComputeMasks()
        {
            for (var i = 0; i < m_sorted.Length; i++)
            {
                var type = GetComponentType(i);
                // Subtractive (excluded) types are not allowed in the set.
                Assert.IsTrue(type.AccessModeType != ComponentType.AccessMode.Subtractive);
                // Position i maps to bit i, e.g. position 2 gives mask 4.
                var mask = (uint) 1 << i;
                if (type.IsBuffer)
                    m_masks.m_BufferMask |= mask;
                if (type.IsSystemStateComponent)
                    m_masks.m_SystemStateComponentMask |= mask;
                if (type.IsSharedComponent)
                    m_masks.m_SharedComponentMask |= mask;
                if (ZeroSizeInChunkTypeUtility.IsZeroSizedInChunk(type.TypeIndex))
                    m_masks.m_ZeroSizedMask |= mask;
            }
        }

        public int Length => m_sorted.Length;
        public int Capacity => m_sorted.Capacity;
        public int GetTypeIndex(int index) => m_sorted[index];
        /// <summary>
        /// Resolves the stored index back to a ComponentType through TypeManager.
        /// </summary>
        public ComponentType GetComponentType(int index) => TypeManager.GetType(GetTypeIndex(index));

        public ComponentTypes32(ComponentType a)                                                                                            { m_masks = new Masks(); m_sorted = new FixedList128Bytes<int>(); AddUnsorted(a);           SortAndComputeMasks(); }
        public ComponentTypes32(ComponentType a, ComponentType b)                                                                           { m_masks = new Masks(); m_sorted = new FixedList128Bytes<int>(); AddUnsorted(a); AddUnsorted(b); SortAndComputeMasks(); }
        public ComponentTypes32(ComponentType a, ComponentType b, ComponentType c)                                                          { m_masks = new Masks(); m_sorted = new FixedList128Bytes<int>(); AddUnsorted(a); AddUnsorted(b); AddUnsorted(c); SortAndComputeMasks(); }
        public ComponentTypes32(ComponentType a, ComponentType b, ComponentType c, ComponentType d)                                         { m_masks = new Masks(); m_sorted = new FixedList128Bytes<int>(); AddUnsorted(a); AddUnsorted(b); AddUnsorted(c); AddUnsorted(d); SortAndComputeMasks(); }
        public ComponentTypes32(ComponentType a, ComponentType b, ComponentType c, ComponentType d, ComponentType e)                        { m_masks = new Masks(); m_sorted = new FixedList128Bytes<int>(); AddUnsorted(a); AddUnsorted(b); AddUnsorted(c); AddUnsorted(d); AddUnsorted(e); SortAndComputeMasks(); }
        public ComponentTypes32(params ComponentType[] componentTypes)                                                                      { m_masks = new Masks(); m_sorted = new FixedList128Bytes<int>(); foreach (ref readonly var ct in componentTypes.AsSpan()) AddUnsorted(ct); SortAndComputeMasks(); }
        public ComponentTypes32(IEnumerable<ComponentType> componentTypes)                                                                  { m_masks = new Masks(); m_sorted = new FixedList128Bytes<int>(); foreach (var ct in componentTypes) AddUnsorted(ct); SortAndComputeMasks(); }

        public IEnumerable<ComponentType> Types
        {
            get
            {
                for (var i = 0; i < m_sorted.Length; ++i)
                    yield return GetComponentType(i);
            }
        }
        
        /// <summary>
        /// Appends without ordering or duplicate checks; throws ArgumentException once the fixed
        /// capacity is reached.
        /// </summary>
        public void AddUnsorted(ComponentType componentType)
        {
            if (Length < m_sorted.Capacity)
                m_sorted.Add(componentType.TypeIndex);
            else
                throw new ArgumentException(
                    $"ComponentTypes can only contain up to {m_sorted.Capacity} different types");
        }

        /// <summary>
        /// Small counts take shortcuts: two entries are swapped if out of order (e.g. [7, 3]
        /// becomes [3, 7]), one entry is left as is, and any other count, including zero, is copied
        /// into a List, sorted and copied back.
        /// </summary>
        public void SortAndComputeMasks()
        {
            var count = m_sorted.Length;
            if (2 == count)
            {
                if (m_sorted[0] > m_sorted[1])
                {
                    var temp = m_sorted[0];
                    m_sorted[0] = m_sorted[1];
                    m_sorted[1] = temp;
                }
            }
            else if (count == 1)
            {
                // do nothing
            }
            else
            {
                var l = new List<int>();
                for (var index = 0; index < m_sorted.Length; index++) { l.Add(m_sorted[index]); }
                l.Sort();

                for (var index = 0; index < m_sorted.Length; index++) { m_sorted[index] = l[index]; }
            }
            // Masks are computed only after sorting so each bit matches the final position.
            ComputeMasks();
        }

        public override string ToString()
        {
            var t = Types;

            var sb = new StringBuilder();
            sb.Append("ComponentTypes( ");
            // Entries are appended with no separator between them.
            t.Sorted(componentType => componentType.ToString()).ForEach(str => { sb.Append(str); });

            sb.Append(" )");

            return sb.ToString();
        }
    }
}
