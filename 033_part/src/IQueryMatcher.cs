// Token: 0x02000023 RID: 35
[PPDINNBPCDB]
public interface IQueryMatcher
{
	// Token: 0x060000E1 RID: 225
	bool Matches(EntityHandle2 entity, MKDNGEDKNED query);
}
