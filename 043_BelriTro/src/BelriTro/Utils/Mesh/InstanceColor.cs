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

		/// <summary>
		/// When set, imposter preparation leaves this object's tint alone.
		/// </summary>
		[SerializeField]
		private bool ignorePrepareImposterBehavior;

		/// <summary>
		/// Shared property ID, so renderers avoid a string lookup for each tint.
		/// </summary>
		private static readonly int colorPropertyId;
	}
}
