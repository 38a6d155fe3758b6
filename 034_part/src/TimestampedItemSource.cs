using System;
using System.Collections.Generic;

// Token: 0x0200002F RID: 47
public class TimestampedItemSource : ItemSource
{
    // Token: 0x040000F1 RID: 241
    private List<ValueTuple<ItemStore.Item, long>> entries;

    // Token: 0x17000006 RID: 6
    // (get) Token: 0x060000BF RID: 191 RVA: 0x00922500 File Offset: 0x00921300
    public IReadOnlyList<ValueTuple<ItemStore.Item, long>> Entries
    {
        // Exposes the backing list as read-only without copying, so later changes to the list show
        // through to callers.
        get
        {
            return this.entries;
        }
    }
}
