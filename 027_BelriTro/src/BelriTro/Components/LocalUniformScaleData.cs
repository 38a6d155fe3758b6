/*
 * Entity component holding a single uniform scale float, whose shared Default starts at 1 rather
 * than zero.
 */
using Unity.Entities;
using Unity.Collections;

namespace BelriTro.Components
{
	[ComponentMarker]
	public struct LocalUniformScaleData : IComponentData
	{
		[KOCHDIKDLDL] public float localUniformScale; // 0x0
		/// <summary>
		/// Assigned once by the static constructor below.
		/// </summary>
		public static readonly ComponentDefault<LocalUniformScaleData> Default; // 0x0
	    // RVA: 0x6B84870 Offset: 0x6B83670 VA: 0x186B84870
	    static LocalUniformScaleData() { Default = new ComponentDefault<LocalUniformScaleData> { value = new LocalUniformScaleData { localUniformScale = 1f } }; }
	}
}
