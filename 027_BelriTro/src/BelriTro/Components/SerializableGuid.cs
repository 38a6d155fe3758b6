/*
 * Stores a Guid in an explicit-layout struct where the serializable data field and the
 * non-serialized guid field both start at offset 0. Because they share that memory, [Serializable]
 * serialization sees only data, while the code reads and writes through guid. The struct adds
 * equality and ordering based on the Guid and a fixed 16-byte binary read and write.
 */
using System;
using System.Runtime.InteropServices;

namespace BelriTro.Components
{
    [StructLayout(LayoutKind.Explicit)]
    [Serializable]
    public struct SerializableGuid : IEquatable<SerializableGuid>, IComparable<SerializableGuid>, ISerializableData
    {
        [FieldOffset(0)]
        public Data128 data;
        [NonSerialized]
        [FieldOffset(0)]
        private Guid guid;

        public Guid Guid
        {
            get
            {
                return guid;
            }
        }

        public static SerializableGuid FromGuid(Guid value)
        {
            return new SerializableGuid
            {
                guid = value
            };
        }

        public bool Equals(SerializableGuid other)
        {
            return guid == other.guid;
        }

        public int CompareTo(SerializableGuid other)
        {
            return Guid.CompareTo(other.Guid);
        }

        /// <summary>
        /// ReadFrom and WriteTo both use the byte order of Guid.ToByteArray and the Guid(byte[])
        /// constructor, so a written value reads back unchanged.
        /// </summary>
        public void ReadFrom(ref SerializationReader reader)
        {
            byte[] bytes = new byte[16];
            reader.ReadByteArray(bytes, 0, 16);
            guid = new Guid(bytes);
        }

        public void WriteTo(ref SerializationWriter writer)
        {
            writer.AssertCapacityForWriting(16);
            writer.WriteByteArray(Guid.ToByteArray(), 0, 16);
        }

        public override string ToString()
        {
            return Guid.ToString();
        }
    }
}
