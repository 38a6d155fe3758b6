// Stand-in for UnityEngine.Jobs.TransformAccessArray: transforms handed to jobs; type only so far.
namespace UnityEngine.Jobs
{
	public struct TransformAccessArray
	{
	}
}
