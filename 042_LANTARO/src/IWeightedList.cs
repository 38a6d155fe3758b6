/*
 * A read-only list of screen items with one overall weight.
 */
using System.Collections.Generic;

public interface IWeightedList : IViewComponent, IEntityState
{
    IReadOnlyList<IScreenLifecycle> Entries { get; }

    float Weight { get; }
}
