/*
 * A ScriptableObject asset that holds one metadata entry per chip. Each entry carries the chip's
 * class name, display name, description, filter tags and several flags. It also lists input and
 * output port descriptions, and each port is a name with a type string.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BelriTro.Core.Studio
{
    [Serializable]
    public class BelriTroStudioChipMetadata : ScriptableObject
    {
        [SerializeField] public List<IndividualChipMetadata> MetadataList;

        [Serializable]
        public struct IndividualChipMetadata
        {
            /// <summary>
            /// This field is private and hidden in the inspector, and no member of this struct
            /// exposes it, but it is still serialized.
            /// </summary>
            [SerializeField, HideInInspector] private BelriTro.Components.SerializableGuid guid;
            [SerializeField] public string ClassName;
            [SerializeField] public string FriendlyName;
            [SerializeField] public string Description;
            [SerializeField] public List<string> Filters;
            [SerializeField] public bool IsBetaChip;
            [SerializeField] public bool IsHiddenInPalette;
            [SerializeField] public bool IsDevChip;
            [SerializeField] public bool IsStudioChip;
            [SerializeField] public bool IsTrollingRisk;
            [SerializeField] public bool IsRoleAssignmentRisk;
            [SerializeField] public List<PortDesc> InputPorts;
            [SerializeField] public List<PortDesc> OutputPorts;
        }

        [Serializable]
        public struct PortDesc
        {
            [SerializeField] public string Name;
            /// <summary>
            /// The port type is kept as a string, not as a System.Type.
            /// </summary>
            [SerializeField] public string Type;
        }
    }
}
