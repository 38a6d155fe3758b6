/*
 * A MonoBehaviour that holds one ECS Entity, linking a GameObject to that entity.
 */
using Unity.Entities;
using UnityEngine;
using Il2CppDummyDll;

namespace BelriTro.ObjectModel
{
	public class EntityReference : MonoBehaviour
	{
		[FieldOffset(Offset = "0x18")]
		public Entity entity;
	}
}
