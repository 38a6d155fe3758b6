/*
 * Serializable record for a node: a serialization flag, input and output port metadata arrays, and
 * description text.
 */
using System;

namespace BelriTro.CircuitsV1
{
    [Serializable]
    public struct NodeMetadata
    {
        public bool NeedsSerialization;
        public InputMetadata[] InputMetadata;
        public OutputMetadata[] OutputMetadata;
        public string NodeDescription;
    }
}
