using Unity.Entities;

public struct ModeData : IComponentData
{
	/// <summary>
	/// Holds the entity's ObjectKind; Default supplies the kind assigned when the component is
	/// added.
	/// </summary>
	public ObjectKind Kind; // 0x0
	public static readonly ComponentDefault<ModeData> Default; // 0x0
    // RVA: 0x6B83670 Offset: 0x6B82470 VA: 0x186B83670
    static ModeData() { Default = new ComponentDefault<ModeData>(); }
}
