// Stand-in for UnityEngine.RenderTexture: a texture target that holds its size; nothing is drawn
// into it.
namespace UnityEngine
{
	public class RenderTexture : Object
	{
		public RenderTexture(int width, int height, int depth)
		{
			this.width = width;
			this.height = height;
			this.depth = depth;
		}

		public int width { get; set; }

		public int height { get; set; }

		public int depth { get; set; }
	}
}
