// Stand-in for UnityEngine.UI.Graphic: a drawable UI element as plain state; nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
	public abstract class Graphic : UIBehaviour
	{
		public virtual Color color { get; set; } = new Color(1f, 1f, 1f, 1f);

		/// <summary>The material it is drawn with; nothing is drawn.</summary>
		public virtual Material material { get; set; }

		/// <summary>Fills the graphic's mesh; nothing is drawn, so the stand-in builds none.</summary>
		protected virtual void OnPopulateMesh(VertexHelper vh)
		{
		}
	}
}
