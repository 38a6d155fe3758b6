/*
 * Managed, cloneable entity component that stores one ObjectReference value.
 */
using System;
using Unity.Entities;

public partial class ReferenceHolderData : IComponentData, ICloneable
{
	public ObjectReference Reference; // 0x10
}
