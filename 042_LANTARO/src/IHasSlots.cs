/*
 * Exposes an ordered, read-only list of object slots.
 */
using System.Collections.Generic;

public interface IHasSlots : IModelHub, IViewComponent, IEntityState
{
	IReadOnlyList<IObjectSlots> Slots { get; }
}
