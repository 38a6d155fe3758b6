using System;

// Token: 0x02000088 RID: 136
[Flags]
public enum CacheOperations
{
	// Token: 0x04000092 RID: 146
	Parse = 1,
	// Token: 0x04000093 RID: 147
	SetEnabledInRoom = 2,
	// Token: 0x04000094 RID: 148
	PreInstantiate = 4,
	// Token: 0x04000095 RID: 149
	BulkInstantiate = 8,
	// Token: 0x04000096 RID: 150
	PostInstantiate = 48,
	// Token: 0x04000097 RID: 151
	LoadCompleted = 192,
	// Token: 0x04000098 RID: 152
	All = 255
}
