// Token: 0x02000066 RID: 102
[PPDINNBPCDB]
public interface IValueHolder
{
	// Token: 0x17000104 RID: 260
	// (get) Token: 0x0600033A RID: 826
	object Value { get; }

	// Token: 0x0600033B RID: 827
	void Store(LocalIdBuffer buffer);
}
