using Unity.Entities;

public struct ScalarValueData : IComponentData
{
	/// <summary>
	/// Single float per entity; Default gives the initial value when the component is created.
	/// </summary>
	public float Value; // 0x0
	public static readonly ComponentDefault<ScalarValueData> Default; // 0x0
    // RVA: 0x6B811F0 Offset: 0x6B7FFF0 VA: 0x186B811F0
    static ScalarValueData() { Default = new ComponentDefault<ScalarValueData>(); }
}
