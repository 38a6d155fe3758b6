using System;
using Unity.Collections;
using Unity.Entities;

// Token: 0x02000025 RID: 37
public interface IEntityRemapper : IDisposable
{
	// Token: 0x17000047 RID: 71
	// (get) Token: 0x060000ED RID: 237
	int Count { get; }

	// Token: 0x17000048 RID: 72
	// (get) Token: 0x060000EE RID: 238
	NativeArray<EntityRemapUtility.EntityRemapInfo> RemapInfos { get; }

	// Token: 0x060000EF RID: 239
	EntityHandle2 Remap(EntityHandle2 entity);

	// Token: 0x060000F0 RID: 240
	int Remap(int index);
}
