using Unity.Entities;
using Unity.Mathematics;

public struct Matrix4Data : IComponentData
{
	/// <summary>
	/// Full 4x4 transform matrix; Default gives the initial value for new components.
	/// </summary>
	public float4x4 Transform; // 0x0
	public static readonly ComponentDefault<Matrix4Data> Default; // 0x0
    // RVA: 0x6B81DE0 Offset: 0x6B80BE0 VA: 0x186B81DE0
    static Matrix4Data() { Default = new ComponentDefault<Matrix4Data> { value = new Matrix4Data { Transform = float4x4.identity } }; }
}
