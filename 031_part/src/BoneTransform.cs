/*
 * Fixed byte layout for one bone: the float3 position sits at 0, the 36-byte float3x3 frame at 12
 * and the weight at 48, for 52 bytes in total.
 */
using System.Runtime.InteropServices;
using Unity.Mathematics;

[StructLayout(LayoutKind.Explicit)]
public struct BoneTransform
{
	[FieldOffset(0)]
	public float3 Position;

	[FieldOffset(12)]
	public float3x3 Frame;

	[FieldOffset(48)]
	public float Weight;
}
