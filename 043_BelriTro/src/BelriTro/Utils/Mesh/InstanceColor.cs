/*
 * Runs in edit mode too, and on imposter preparation writes the stored color into each listed
 * renderer's property block under _BaseColor unless a serialized flag skips it.
 */
using UnityEngine;

namespace BelriTro.Utils.Mesh
{
	[ExecuteInEditMode]
	public partial class InstanceColor : MonoBehaviour, IImposterPreparer
	{
		[SerializeField]
		[HideInInspector]
		private Color color;

		public Renderer[] renderers;

		[SerializeField]
		private bool ignorePrepareImposterBehavior;

		private static readonly int colorPropertyId = Shader.PropertyToID("_BaseColor");

		/// <summary>
		/// Puts the tint on the renderers' property blocks, so the imposter shows it.
		/// </summary>
		public void PrepareImposter(ImposterContext context)
		{
			if (ignorePrepareImposterBehavior)
			{
				return;
			}
			// One block is reused across renderers and refilled from each before writing.
			MaterialPropertyBlock block = new MaterialPropertyBlock();
			foreach (Renderer renderer in renderers)
			{
				if (renderer != null)
				{
					// Reading first keeps properties already on the renderer, and only the color
					// entry is overwritten.
					renderer.GetPropertyBlock(block);
					block.SetColor(colorPropertyId, color);
					renderer.SetPropertyBlock(block);
				}
			}
		}
	}
}
