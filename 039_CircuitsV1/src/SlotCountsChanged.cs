/*
 * Callback delegate receiving a dictionary that maps input port ids to int counts.
 */
using System.Collections.Generic;

public delegate void SlotCountsChanged(System.Collections.Generic.Dictionary<InputPortId, int> slotCounts);
