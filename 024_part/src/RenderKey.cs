/*
 * Plain record of a float4 tint plus layer, pass, depth and flags fields.
 */
using System;
using UnityEngine;
using Unity.Mathematics;

public struct RenderKey
{
	// Fields
	public float4 Tint;

	public uint Layer;

	public uint Pass;

	public float Depth;

	public uint Flags;
}
