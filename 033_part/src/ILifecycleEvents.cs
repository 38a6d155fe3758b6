using System;

// Token: 0x02000036 RID: 54
[PPDINNBPCDB]
public interface ILifecycleEvents
{
	// Token: 0x14000007 RID: 7
	event Action Started;

	// Token: 0x14000008 RID: 8
	event Action Stopped;

	// Token: 0x14000009 RID: 9
	[Obsolete]
	event Action Reset;
}
