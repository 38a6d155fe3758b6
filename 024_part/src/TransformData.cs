/*
 * Pairs a float4x4 matrix with a float4 offset.
 */
using UnityEngine;
using Unity.Mathematics;

public struct TransformData
{
	// Fields
	public float4x4 Matrix;

	public float4 Offset;

	/// <summary>
	/// Identity sets only the matrix; its Offset remains the zero vector.
	/// </summary>
	public static readonly TransformData Identity = new TransformData { Matrix = float4x4.identity };

	public static readonly TransformData Empty;
}
