using Unity.Entities;
using Unity.Mathematics;

public struct Matrix3Data : IComponentData
{
	/// <summary>
	/// 3x3 float matrix per entity, with a shared Default instance for newly added components.
	/// </summary>
	public float3x3 Matrix; // 0x0
	public static readonly ComponentDefault<Matrix3Data> Default; // 0x0
    // RVA: 0x6B83B20 Offset: 0x6B82920 VA: 0x186B83B20
    static Matrix3Data() { Default = new ComponentDefault<Matrix3Data> { value = new Matrix3Data { Matrix = float3x3.identity } }; }
}
