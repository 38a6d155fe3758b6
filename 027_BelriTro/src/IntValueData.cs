using Unity.Entities;

public struct IntValueData : IComponentData
{
	/// <summary>
	/// Plain int wrapper; FromInt builds the component from a raw value.
	/// </summary>
	public int Value; // 0x0
    // RVA: 0xCB2D60 Offset: 0xCB1B60 VA: 0x180CB2D60
    public static IntValueData FromInt(int value) { return new IntValueData { Value = value }; }
}
