/*
 * Pairs a Unity audio clip with a serializable unique identifier as one serialized record.
 */
using System;
using UnityEngine;

namespace BelriTro.Core.Studio
{
    [Serializable]
    public class BelriTroAudioClipEntry
    {
        public AudioClip Clip;
        public BelriTro.Components.SerializableGuid UniqueId;
    }
}
