/*
 * ECS component recording which gizmo kind an entity is.
 */
using Il2CppDummyDll;
using BelriTro.Components;
using Unity.Entities;
using Unity.Properties;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct GizmoData : IComponentData
	{
		public GizmoType gizmoType;
	}
}
