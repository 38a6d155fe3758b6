using System.Collections.Generic;

/// <summary>
/// Where each item of a batch sits in its combined mesh, one slice per item in the batch's order.
/// </summary>
public class BatchIndexData
{
	public readonly List<BatchSlice> Slices = new List<BatchSlice>();
}
