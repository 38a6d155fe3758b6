/*
 * Serializable ECS component holding one unsigned 32-bit value in networkIdBits.
 */
using System;
using Il2CppDummyDll;
using BelriTro.Components;
using Unity.Entities;
using Unity.Properties;

namespace BelriTro.Components
{
	[Serializable]
	[ComponentMarker]
	public struct OverrideObjectNetworkIdData : IComponentData
	{
		public uint networkIdBits;
	}
}
