/*
 * Entity component holding one uniform scale float, whose shared default sets it to 1 rather than
 * a zero-filled 0.
 */
using Unity.Entities;
using Unity.Collections;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct AuthoredLocalUniformScaleData : IComponentData
	{
		[KOCHDIKDLDL] public float localUniformScale; // 0x0
		/// <summary>
		/// Built once in the static constructor below.
		/// </summary>
		public static readonly ComponentDefault<AuthoredLocalUniformScaleData> Default; // 0x0
	    // RVA: 0x6B81180 Offset: 0x6B7FF80 VA: 0x186B81180
	    static AuthoredLocalUniformScaleData() { Default = new ComponentDefault<AuthoredLocalUniformScaleData> { value = new AuthoredLocalUniformScaleData { localUniformScale = 1f } }; }
	}
}
