// Stand-in for UnityEngine.Shader: a shader asset (no rendering).
namespace UnityEngine
{
	public class Shader : Object
	{
	}
}
