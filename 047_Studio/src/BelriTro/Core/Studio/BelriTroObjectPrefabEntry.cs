/*
 * Pairs an object prefab with a serializable unique identifier as one serialized record.
 */
using System;

namespace BelriTro.Core.Studio
{
    [Serializable]
    public class BelriTroObjectPrefabEntry
    {
        public BelriTroObject Prefab;
        public BelriTro.Components.SerializableGuid UniqueId;
    }
}
