/*
 * Managed, cloneable entity component carrying an arbitrary object payload.
 */
using System;
using Unity.Entities;

public partial class ObjectPayloadData : IComponentData, ICloneable
{
	public object Payload; // 0x10
}
