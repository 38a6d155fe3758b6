/*
 * Bundles one particle's rotation, mass, position, static flag, shape group, velocity and radius
 * in a single value; the constructor takes them in its own order and sets every field.
 */
using Unity.Burst;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Rendering;

public struct ParticleState
{
	public float4 Rotation;

	public float Mass;

	public float3 Position;

	public bool IsStatic;

	public ShapeKind Group;

	public float3 Velocity;

	public float Radius;

	public ParticleState(float4 rotation, ShapeKind group, float3 position, float mass, float radius, float3 velocity, bool isStatic) : this()
	{
		Rotation = rotation;
		Group = group;
		Position = position;
		Mass = mass;
		Radius = radius;
		Velocity = velocity;
		IsStatic = isStatic;
	}
}
