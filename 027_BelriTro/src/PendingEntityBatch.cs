/*
 * Holds entities grouped into entries, each naming an owner entity and a run (StartIndex, Count)
 * in one shared entities list, together with a JobHandle. Length totals the runs.
 * GetEntityAndSlice turns a flat index into the owning entry's entity and the rest of its run.
 * Dispose frees both lists.
 */
using System;
using Unity.Collections;
using Unity.Entities;
using Unity.Jobs;

public struct PendingEntityBatch : IDisposable
{
    NativeList<PendingEntry> entries;
    NativeList<Entity> entities;
    JobHandle jobHandle;

    public bool IsEmpty
    {
        get
        {
            // Emptiness is judged only by the handle: a batch built with a default JobHandle
            // counts as empty even if its lists hold data.
            return jobHandle.Equals(default(JobHandle));
        }
    }

    public PendingEntityBatch(NativeList<PendingEntry> entries, NativeList<Entity> entities, JobHandle jobHandle)
    {
        this.entries = entries;
        this.entities = entities;
        this.jobHandle = jobHandle;
    }

    public int Length
    {
        get
        {
            int num = 0;
            for (int i = 0; i < entries.Length; i++)
            {
                num += entries[i].Count;
            }

            return num;
        }
    }

    public (Entity entity, NativeSlice<Entity> slice) GetEntityAndSlice(int index)
    {
        int num = 0;
        NativeSlice<Entity> item = default(NativeSlice<Entity>);
        Entity entity = Entity.Null;
        for (int i = 0; i < entries.Length; i++)
        {
            int count = entries[i].Count;
            // Example: entries with counts 3 and 4 at StartIndex 0 and 3, and index 5. The first
            // entry fails (0+3 is not above 5), so num becomes 3. The second passes (3+4 > 5),
            // giving entities[3..7) sliced from offset 2 with length 2, which is entities 5 and 6.
            if (num + count > index)
            {
                item = new NativeSlice<Entity>(entities, entries[i].StartIndex, count).Slice(index - num, count - index + num);
                entity = entries[i].Entity;
                break;
            }

            num += count;
        }

        // The returned entity is the entry's. If index is past the end, it is Entity.Null and the
        // slice is default.
        return (entity: entity, slice: item);
    }

    public void Dispose()
    {
        // Each list is checked with IsCreated first, so a default-constructed batch can be
        // disposed.
        if (entries.IsCreated)
        {
            entries.Dispose();
        }

        if (entities.IsCreated)
        {
            entities.Dispose();
        }
    }
}
