/*
 * Links a pooled instance to the entry that created it.
 */
using System;
using UnityEngine;

namespace BelriTro.Core.Pools;

public class PooledObject : MonoBehaviour
{
	[NonSerialized]
	public PooledEntry PoolEntry;
}
