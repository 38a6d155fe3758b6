/*
 * Vertex with a full-precision float4 position and half-precision normal, tangent, color and UV,
 * 16 plus 4 times 8, so 48 bytes.
 */
using UnityEngine;
using Unity.Mathematics;

public struct PackedVertex
{
	// Fields
	public float4 Position;

	public half4 Normal;

	public half4 Tangent;

	public half4 Color;

	public half4 Uv;
}
