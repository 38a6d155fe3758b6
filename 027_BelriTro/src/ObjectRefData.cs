/*
 * Managed, cloneable entity component holding an untyped object in Payload.
 */
using System;
using Unity.Entities;

public partial class ObjectRefData : IComponentData, ICloneable
{
	public object Payload; // 0x10
}
