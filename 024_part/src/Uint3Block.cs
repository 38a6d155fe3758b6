/*
 * Eight uint3 slots stored inline; each is 12 bytes, so one block spans 96 bytes.
 */
using UnityEngine;
using Unity.Mathematics;

public struct Uint3Block
{
	// Fields
	public uint3 Slot0;

	public uint3 Slot1;

	public uint3 Slot2;

	public uint3 Slot3;

	public uint3 Slot4;

	public uint3 Slot5;

	public uint3 Slot6;

	public uint3 Slot7;
}
