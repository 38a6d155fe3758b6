/*
 * Serializable pair tying an input port id to its description text.
 */
using System;

namespace BelriTro.CircuitsV1
{
    [Serializable]
    public struct InputMetadata
    {
        public InputPortId InputSlot;
        public string Description;
    }
}
