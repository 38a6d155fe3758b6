using Unity.Entities;

public struct RadiusData : IComponentData
{
	/// <summary>
	/// Radius as a float; Default supplies the value for newly added components.
	/// </summary>
	public float Radius; // 0x0
	public static readonly ComponentDefault<RadiusData> Default; // 0x0
    // RVA: 0x6B814C0 Offset: 0x6B802C0 VA: 0x186B814C0
    static RadiusData() { Default = new ComponentDefault<RadiusData>(); }
}
