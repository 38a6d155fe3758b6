// Stand-in for UnityEngine.ComputeShader: an asset reference only; nothing runs on a GPU.
namespace UnityEngine
{
	public class ComputeShader : Object
	{
	}
}
