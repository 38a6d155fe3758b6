/*
 * Entity component holding one CollisionMode value, with a shared Default built from a
 * ComponentDefault given no initializer.
 */
using Unity.Entities;

namespace BelriTro.Components
{
	[ComponentMarker, MMEJFHPOCLO]
	public struct ContainerCollisionModeData : IComponentData
	{
		[KOCHDIKDLDL, LHIFMDOIFFA] public CollisionMode collisionMode; // 0x0
		public static readonly ComponentDefault<ContainerCollisionModeData> Default; // 0x0
	    // RVA: 0x6B81750 Offset: 0x6B80550 VA: 0x186B81750
	    static ContainerCollisionModeData() { Default = new ComponentDefault<ContainerCollisionModeData>(); }
	}
}
