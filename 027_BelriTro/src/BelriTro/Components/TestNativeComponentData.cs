/*
 * Test component with one field for each of many value kinds: numeric primitives, enums, Unity
 * vector and quaternion types, and an Entity.
 */
using Unity.Entities;
using UnityEngine;

namespace BelriTro.Components
{
    [ComponentMarker]
    public struct TestNativeComponentData : IComponentData
    {
        /// <summary>
        /// Covers bool, byte, signed and unsigned 16-, 32- and 64-bit integers, float and double;
        /// there is no sbyte primitive field.
        /// </summary>
        public bool myBool;
        public byte myByte;
        public short myShort;
        public ushort myUShort;
        public int myInt;
        public uint myUInt;
        public long myLong;
        public ulong myULong;
        public float myFloat;
        public double myDouble;
        /// <summary>
        /// Enum field types are named after the eight integral types, sbyte through ulong.
        /// </summary>
        public SByteTestEnum mySByteEnum;
        public ByteTestEnum myByteEnum;
        public ShortTestEnum myShortEnum;
        public UShortTestEnum myUShortEnum;
        public IntTestEnum myIntEnum;
        public UIntTestEnum myUIntEnum;
        public LongTestEnum myLongEnum;
        public ULongTestEnum myULongEnum;
        /// <summary>
        /// Quaternion, Vector3 and Vector4 come from UnityEngine, and Entity refers to another
        /// entity.
        /// </summary>
        public Quaternion myQuat;
        public Vector3 myVec3;
        public Vector4 myVec4;
        public Entity myEntity;
    }
}
