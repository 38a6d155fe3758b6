using Unity.Entities;
using Unity.Mathematics;

public struct Matrix3CopyData : IComponentData
{
	public float3x3 Matrix; // 0x0
	/// <summary>
	/// Default is typed as ComponentDefault&lt;Matrix3Data&gt;, not of this struct's own type.
	/// </summary>
	public static readonly ComponentDefault<Matrix3Data> Default; // 0x0
    // RVA: 0x6B833A0 Offset: 0x6B821A0 VA: 0x186B833A0
    static Matrix3CopyData() { Default = new ComponentDefault<Matrix3Data> { value = new Matrix3Data { Matrix = float3x3.identity } }; }
}
