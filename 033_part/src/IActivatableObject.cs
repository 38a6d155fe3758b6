// Token: 0x02000051 RID: 81
public interface IActivatableObject
{
	// Token: 0x170000C7 RID: 199
	// (get) Token: 0x060002C1 RID: 705
	bool IsActive { get; }

	// Token: 0x170000C8 RID: 200
	// (get) Token: 0x060002C2 RID: 706
	EntityHandle2 Data { get; }
}
