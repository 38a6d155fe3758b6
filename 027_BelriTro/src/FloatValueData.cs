using Unity.Entities;

public struct FloatValueData : IComponentData
{
	/// <summary>
	/// Single float per entity; Default supplies the value used when the component is added.
	/// </summary>
	public float Value; // 0x0
	public static readonly ComponentDefault<FloatValueData> Default; // 0x0
    // RVA: 0x6B828D0 Offset: 0x6B816D0 VA: 0x186B828D0
    static FloatValueData() { Default = new ComponentDefault<FloatValueData>(); }
}
