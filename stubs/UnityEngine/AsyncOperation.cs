// Stand-in for UnityEngine.AsyncOperation: an engine operation; the stand-in's are done when made.
namespace UnityEngine
{
	public class AsyncOperation
	{
	}
}
