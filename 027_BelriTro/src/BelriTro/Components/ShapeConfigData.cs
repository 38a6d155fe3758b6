using Unity.Entities;
using System;
using Unity.Collections;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct ShapeConfigData : IComponentData
	{
		/// <summary>
		/// Bit flags that combine freely; All and MAX equal 7, every defined bit set (1 + 2 + 4).
		/// </summary>
		[Flags, KHFBHGPLBFG] public enum Flags
		{
			None = 0,
			DynamicUVProjection = 1,
			PreventInvertedCreation = 2,
			NewBendLogic = 4,
			All = 7,
			/// <summary>
			/// MIN and MAX alias None and All and bound the valid range from 0 to 7.
			/// </summary>
			MIN = 0,
			MAX = 7,
		}
		[KOCHDIKDLDL] public Flags flags; // 0x0
		public static readonly ComponentDefault<ShapeConfigData> Default; // 0x0
	    /// <summary>
	    /// Tests the DynamicUVProjection bit of flags.
	    /// </summary>
	    public bool DynamicUVProjection
	    {
			// RVA: 0x6B86800 Offset: 0x6B85600 VA: 0x186B86800
	        get { return (flags & Flags.DynamicUVProjection) != 0; }
	    }
	    /// <summary>
	    /// Tests the NewBendLogic bit of flags.
	    /// </summary>
	    public bool NewBendLogic
	    {
			// RVA: 0x6B86880 Offset: 0x6B85680 VA: 0x186B86880
	        get { return (flags & Flags.NewBendLogic) != 0; }
	    }
	    // RVA: 0x6B867B0 Offset: 0x6B855B0 VA: 0x186B867B0
	    static ShapeConfigData() { Default = new ComponentDefault<ShapeConfigData>(); }
	}
}
