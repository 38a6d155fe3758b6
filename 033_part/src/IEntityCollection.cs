using System.Collections;
using System.Collections.Generic;

// Token: 0x0200007D RID: 125
[PPDINNBPCDB]
public interface IEntityCollection : IEnumerable<CollectionItem>, IEnumerable
{
	// Token: 0x1700012B RID: 299
	// (get) Token: 0x06000408 RID: 1032
	int Count { get; }

	// Token: 0x1700012C RID: 300
	// (get) Token: 0x06000409 RID: 1033
	CollectionItem this[int index] { get; }

	// Token: 0x0600040A RID: 1034
	CollectionItem Lookup(ArchetypeKey key);

	// Token: 0x0600040B RID: 1035
	Priority Resolve(ArchetypeKey key);
}
