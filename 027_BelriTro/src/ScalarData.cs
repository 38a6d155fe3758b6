using Unity.Entities;

public struct ScalarData : IComponentData
{
	/// <summary>
	/// Single float per entity; Default gives the initial value when the component is created.
	/// </summary>
	public float Value; // 0x0
	public static readonly ComponentDefault<ScalarData> Default; // 0x0
    // RVA: 0x6B827B0 Offset: 0x6B815B0 VA: 0x186B827B0
    static ScalarData() { Default = new ComponentDefault<ScalarData>(); }
}
