using System;

// Token: 0x0200004D RID: 77
[PPDINNBPCDB]
public interface IGuidStorage
{
	// Token: 0x060002A2 RID: 674
	bool HasGuid(EntityHandle2 entity);

	// Token: 0x060002A3 RID: 675
	bool IsValid(EntityHandle2 entity);

	// Token: 0x060002A4 RID: 676
	bool TryGetGuid(EntityHandle2 entity, out Guid guid);

	// Token: 0x060002A5 RID: 677
	Guid GetGuid(EntityHandle2 entity);

	// Token: 0x060002A6 RID: 678
	void SetGuid(EntityHandle2 entity, Guid guid);

	// Token: 0x060002A7 RID: 679
	bool TryGetStoredGuid(EntityHandle2 entity, out Guid storedGuid);

	// Token: 0x060002A8 RID: 680
	Guid GetStoredGuid(EntityHandle2 entity);

	// Token: 0x060002A9 RID: 681
	void SetStoredGuid(EntityHandle2 entity, Guid storedGuid);

	// Token: 0x060002AA RID: 682
	void ClearGuid(EntityHandle2 entity);

	// Token: 0x060002AB RID: 683
	void CopyGuid(EntityHandle2 source, EntityHandle2 target);
}
