/*
 * Entity component that records a VersionNumber.
 */
using Unity.Entities;
using Unity.Collections;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct ComponentSerializedVersionData : IComponentData
	{
		[EBOLAGOCCLP] public VersionNumber version; // 0x0
		/// <summary>
		/// Built once in the static constructor below, so a defaulted component carries
		/// VersionNumber.CURRENT rather than a zero-filled version.
		/// </summary>
		public static readonly ComponentDefault<ComponentSerializedVersionData> Default; // 0x0
	    // RVA: 0x6B816A0 Offset: 0x6B804A0 VA: 0x186B816A0
	    static ComponentSerializedVersionData() { Default = new ComponentDefault<ComponentSerializedVersionData> { value = new ComponentSerializedVersionData { version = VersionNumber.CURRENT } }; }
	}
}
