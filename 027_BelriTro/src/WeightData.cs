using Unity.Entities;

public struct WeightData : IComponentData
{
	/// <summary>
	/// Weight stored as a float; Default provides the starting value for new components.
	/// </summary>
	public float Weight; // 0x0
	public static readonly ComponentDefault<WeightData> Default; // 0x0
    // RVA: 0x6B81060 Offset: 0x6B7FE60 VA: 0x186B81060
    static WeightData() { Default = new ComponentDefault<WeightData>(); }
}
