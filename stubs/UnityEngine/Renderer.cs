// Stand-in for UnityEngine.Renderer: what a renderer holds (enabled flag, materials); no drawing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;

		public Material[] sharedMaterials { get; set; } = new Material[0];
	}
}
