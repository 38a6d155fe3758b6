/*
 * Serializable pair tying an output port id to its description text.
 */
using System;

namespace BelriTro.CircuitsV1
{
    [Serializable]
    public struct OutputMetadata
    {
        public OutputPortId OutputSlot;
        public string Description;
    }
}
