// Stand-in for UnityEngine.LODGroup: a component with no level-of-detail switching.
namespace UnityEngine
{
	public class LODGroup : Component
	{
	}
}
