/*
 * Eight 32-bit fields, seven uint lanes followed by a Flags word, 32 bytes in total.
 */
using System;
using UnityEngine;

public struct IndexBlock8
{
	// Fields
	public uint Lane0;

	public uint Lane1;

	public uint Lane2;

	public uint Lane3;

	public uint Lane4;

	public uint Lane5;

	public uint Lane6;

	public uint Flags;
}
