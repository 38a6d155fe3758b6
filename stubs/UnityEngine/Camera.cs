// Stand-in for UnityEngine.Camera: a component with no rendering (Render draws nothing).
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public bool orthographic { get; set; }

		public float orthographicSize { get; set; } = 5f;

		public RenderTexture targetTexture { get; set; }

		/// <summary>The stand-in draws nothing: the target texture keeps what it held.</summary>
		public void Render()
		{
		}
	}
}
