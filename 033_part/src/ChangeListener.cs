// Token: 0x02000065 RID: 101
[PPDINNBPCDB]
public interface ChangeListener
{
	// Token: 0x170000F3 RID: 243
	// (get) Token: 0x06000329 RID: 809
	JNPNBLMGJNE Entities { get; }

	// Token: 0x170000F4 RID: 244
	// (get) Token: 0x0600032A RID: 810
	IRoomObjectManager Components { get; }

	// Token: 0x170000F5 RID: 245
	// (get) Token: 0x0600032B RID: 811
	ISystemHost Systems { get; }

	// Token: 0x170000F6 RID: 246
	// (get) Token: 0x0600032C RID: 812
	IObjectRegistry Archetypes { get; }

	// Token: 0x170000F7 RID: 247
	// (get) Token: 0x0600032D RID: 813
	IValueOperations Operations { get; }

	// Token: 0x170000F8 RID: 248
	// (get) Token: 0x0600032E RID: 814
	IEntityTransforms Buffers { get; }

	// Token: 0x170000F9 RID: 249
	// (get) Token: 0x0600032F RID: 815
	IWorldLoader Queries { get; }

	// Token: 0x170000FA RID: 250
	// (get) Token: 0x06000330 RID: 816
	IEntityFactory Factory { get; }

	// Token: 0x170000FB RID: 251
	// (get) Token: 0x06000331 RID: 817
	ISphereCaster Physics { get; }

	// Token: 0x170000FC RID: 252
	// (get) Token: 0x06000332 RID: 818
	IValueSource Events { get; }

	// Token: 0x170000FD RID: 253
	// (get) Token: 0x06000333 RID: 819
	ICollisionSpawner Sharing { get; }

	// Token: 0x170000FE RID: 254
	// (get) Token: 0x06000334 RID: 820
	IActiveStateSetter Schedules { get; }

	// Token: 0x170000FF RID: 255
	// (get) Token: 0x06000335 RID: 821
	IActorStateListener Tags { get; }

	// Token: 0x17000100 RID: 256
	// (get) Token: 0x06000336 RID: 822
	IGuidStorage Guids { get; }

	// Token: 0x17000101 RID: 257
	// (get) Token: 0x06000337 RID: 823
	IActorSimulation Jobs { get; }

	// Token: 0x17000102 RID: 258
	// (get) Token: 0x06000338 RID: 824
	AAOBMHINIMM Commands { get; }

	// Token: 0x17000103 RID: 259
	// (get) Token: 0x06000339 RID: 825
	IObjectFlags Lookups { get; }
}
