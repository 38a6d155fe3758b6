/*
 * Component holding a transform hint flag set and a transform priority, plus the two enums those
 * fields use.
 */
using System;
using BelriTro.CodeGen.Attributes;
using Unity.Entities;

namespace BelriTro.Components
{
    [ComponentMarker]
    public struct TransformFlagsData : IComponentData
    {
        public TransformHint transformHint;
        public TransformPriority transformPriority;
    }

    [Guid("f125495e-83dd-4b9b-a9fc-1befbbc78443")]
    [Flags]
    public enum TransformHint
    {
        None = 0,

        /// <summary>
        /// Static equals None, 0, so the two cannot be told apart; All equals Dynamic because
        /// Dynamic is the only flag bit.
        /// </summary>
        Static = None,

        Dynamic = 1,

        All = Dynamic
    }
    
    [Guid("26e1abcc-f4b0-46b6-8ae8-bf0ee74a3e3a")]
    public enum TransformPriority
    {
        /// <summary>
        /// Priorities run from Frozen at -2 to Realtime at 2, with Normal at 0 as Default; MIN and
        /// MAX alias the two ends.
        /// </summary>
        Frozen = -2,

        Low = -1,
        
        Normal = 0,

        High = 1,

        Realtime = 2,

        Default = Normal,
        MIN = Frozen,
        MAX = Realtime
    }
}
