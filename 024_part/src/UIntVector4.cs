/*
 * Four uint components X, Y, Z and W in a 16-byte struct.
 */
using UnityEngine;

public struct UIntVector4
{
	// Fields
	public uint X;

	public uint Y;

	public uint Z;

	public uint W;
}
