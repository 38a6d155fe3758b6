/*
 * Three uint components plus a Flags word, filling 16 bytes.
 */
using System;
using UnityEngine;

public struct UIntVector3Padded
{
	// Fields
	public uint X;

	public uint Y;

	public uint Z;

	public uint Flags;
}
