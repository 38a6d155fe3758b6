/*
 * Holds one particle's lifetime, color, index, flags, speed and position as plain value-type
 * fields.
 */
using Unity.Mathematics;

public struct ParticleState2
{
	// Fields
	public float Lifetime;

	public float4 Color;

	public int Index;

	public bool IsActive;

	public bool IsVisible;

	public float Speed;

	public float3 Position;

	public bool IsLocked;
}
