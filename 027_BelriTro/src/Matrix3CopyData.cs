using Unity.Entities;
using Unity.Mathematics;

public struct Matrix3CopyData : IComponentData
{
	public float3x3 Matrix; // 0x0
	public static readonly ComponentDefault<Matrix3CopyData> Default; // 0x0
    // RVA: 0x6B833A0 Offset: 0x6B821A0 VA: 0x186B833A0
    static Matrix3CopyData() { Default = new ComponentDefault<Matrix3CopyData> { value = new Matrix3CopyData { Matrix = float3x3.identity } }; }
}
