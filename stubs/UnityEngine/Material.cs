// Stand-in for UnityEngine.Material: a material asset (no rendering).
namespace UnityEngine
{
	public class Material : Object
	{
	}
}
