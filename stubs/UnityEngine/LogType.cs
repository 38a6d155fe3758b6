// Stand-in for UnityEngine.LogType: the kinds of message the engine's log takes.
namespace UnityEngine
{
	public enum LogType
	{
		Error = 0,
		Assert = 1,
		Warning = 2,
		Log = 3,
		Exception = 4
	}
}
