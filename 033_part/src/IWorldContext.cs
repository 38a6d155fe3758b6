using System;

// Token: 0x02000054 RID: 84
[PPDINNBPCDB]
public interface IWorldContext : DHGPCIFNMIN, IAvailabilityProvider, IDisposable
{
	// Token: 0x170000CC RID: 204
	// (get) Token: 0x060002D0 RID: 720
	bool IsCreated { get; }

	// Token: 0x170000CD RID: 205
	// (get) Token: 0x060002D1 RID: 721
	INOKHALMKHF Entities { get; }

	// Token: 0x170000CE RID: 206
	// (get) Token: 0x060002D2 RID: 722
	IRoomObjectManager Components { get; }

	// Token: 0x170000CF RID: 207
	// (get) Token: 0x060002D3 RID: 723
	ChangeListener Systems { get; }
}
