using Unity.Entities;
using Unity.Mathematics;
using Unity.Collections;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct SplinePointScaleData : IComponentData
	{
		/// <summary>
		/// Per-axis scale of a spline point; the implicit float3 conversion lets a vector be
		/// assigned directly.
		/// </summary>
		[KOCHDIKDLDL] public float3 localScale; // 0x0
		public static readonly ComponentDefault<SplinePointScaleData> Default; // 0x0
	    // RVA: 0x2644480 Offset: 0x2643280 VA: 0x182644480
	    public static implicit operator SplinePointScaleData(float3 value)  { return new SplinePointScaleData { localScale = value }; }
	    // RVA: 0x6B86A00 Offset: 0x6B85800 VA: 0x186B86A00
	    static SplinePointScaleData() { Default = new ComponentDefault<SplinePointScaleData> { value = new SplinePointScaleData { localScale = new float3(1f) } }; }
	}
}
