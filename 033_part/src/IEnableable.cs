// Token: 0x02000056 RID: 86
[PPDINNBPCDB]
public interface IEnableable
{
	// Token: 0x170000D1 RID: 209
	// (get) Token: 0x060002D5 RID: 725
	bool IsEnabled { get; }
}
