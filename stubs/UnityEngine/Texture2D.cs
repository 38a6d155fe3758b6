// Stand-in for UnityEngine.Texture2D: a texture's size; no pixels are kept and nothing is uploaded.
namespace UnityEngine
{
	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}

		public int width { get; }

		public int height { get; }

		/// <summary>Uploads the pixels to the GPU: nothing to do without a renderer.</summary>
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable)
		{
		}
	}
}
