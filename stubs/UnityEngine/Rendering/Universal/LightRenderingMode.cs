// Stand-in for URP's UnityEngine.Rendering.Universal.LightRenderingMode: how lights are shaded.
namespace UnityEngine.Rendering.Universal
{
	public enum LightRenderingMode
	{
		Disabled = 0,
		PerVertex = 2,
		PerPixel = 1
	}
}
