/*
 * Managed, cloneable entity component that ties an entity to a Rigidbody.
 */
using System;
using Unity.Entities;
using UnityEngine;

public partial class RigidbodyData : IComponentData, ICloneable
{
	public Rigidbody Body; // 0x10
}
