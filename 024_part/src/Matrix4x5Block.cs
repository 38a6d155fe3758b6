/*
 * Five float4 rows stored inline, 16 bytes each, 80 bytes per block.
 */
using UnityEngine;
using Unity.Mathematics;

public struct Matrix4x5Block
{
	// Fields
	public float4 Row0;

	public float4 Row1;

	public float4 Row2;

	public float4 Row3;

	public float4 Row4;
}
