using Unity.Mathematics;

// Token: 0x02000063 RID: 99
public struct PositionScale
{
	// Token: 0x0400005F RID: 95
	public float Scale;

	// Token: 0x04000060 RID: 96
	public float3 Position;
}
