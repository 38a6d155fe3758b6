using System;
using Unity.Entities;

// Token: 0x02000028 RID: 40
[PPDINNBPCDB]
public interface ISystemHost : IDisposable
{
	// Token: 0x17000061 RID: 97
	// (get) Token: 0x06000113 RID: 275
	DLNFDGOHKLI Scheduler { get; }

	// Token: 0x17000062 RID: 98
	// (get) Token: 0x06000114 RID: 276
	ENBGCIGLEDL Registry { get; }

	// Token: 0x17000063 RID: 99
	// (get) Token: 0x06000115 RID: 277
	EntityManager Entities { get; }

	// Token: 0x17000064 RID: 100
	// (get) Token: 0x06000116 RID: 278
	bool IsCreated { get; }

	// Token: 0x06000117 RID: 279
	ComponentSystemBase GetSystem(Type systemType);
}
